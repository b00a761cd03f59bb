// Stand-in for DOTween (DG.Tweening): the two tweens the game's scripts start, moving the value
// linearly over that much game time.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            Engine.Tween(target, duration, done => target.position = start + (endValue - start) * done);
        }

        public static void DOColor(this Graphic target, Color endValue, float duration)
        {
            Color start = target.color;
            Engine.Tween(target, duration, done => target.color = new Color(
                start.r + (endValue.r - start.r) * done,
                start.g + (endValue.g - start.g) * done,
                start.b + (endValue.b - start.b) * done,
                start.a + (endValue.a - start.a) * done));
        }
    }
}
