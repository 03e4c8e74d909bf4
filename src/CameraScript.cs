using UnityEngine;

public class CameraScript : MonoBehaviour
{
    public GameObject Dianasore;
    Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        // Captured once from the scene placement, so the camera keeps this distance and never
        // rotates.
        offset = transform.position - Dianasore.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Dianasore.transform.position + offset;
    }
}
