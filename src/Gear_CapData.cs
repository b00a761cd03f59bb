/*
 * Empty Start and Update, so attaching it adds no behavior.
 */
using UnityEngine;

public class Gear_CapData : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

}
