/*
 * Declares a private Rigidbody reference and an inspector-set speed, with empty Start and Update
 * methods.
 */
using UnityEngine;

public class FidgetSpin : MonoBehaviour
{
    private Rigidbody rigid;

    public float speed;

    void Start()
    {
    }
    void Update()
    {
    }

}
