// ReSharper disable CheckNamespace

namespace DG.Tweening
{
    /// <summary>
    /// Extension methods used by DOTween's animation components (like DOTweenAnimation)
    /// </summary>
    public static class DOTweenAnimationExtensions
    {
        /// <summary>
        /// Returns TRUE if <c>t</c> is the same type or a subclass of generic type <c>T</c> 
        /// <para>EG <c>transform.IsSameOrSubclassOf&lt;RectTransform&gt;()</c></para>
        /// <para>More efficient than doing <c>typeof(RectTransform) == t.GetType()</c> or <c>t is RectTransform</c></para>
        /// </summary>
        public static bool IsSameOrSubclassOf<T>(this UnityEngine.Component t)
        {
            // Uses the C# is operator, so a null component returns false, and subclasses of T also
            // count as a match.
            return t is T;
        }
    }
}
