// Stand-in for Unity's standard SmoothFollow camera script, written from its caller Change_Vehicle:
// each LateUpdate the camera moves toward a point behind and above target and looks at target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 10;
    public float height = 5;
    public float damping = 3;

    void LateUpdate()
    {
        if (!target) return;
        var behind = Quaternion.Euler(0, target.eulerAngles.y, 0) * Vector3.forward * -distance;
        var wanted = target.position + behind + Vector3.up * height;
        transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
        transform.rotation = Quaternion.LookRotation(target.position - transform.position);
    }
}
