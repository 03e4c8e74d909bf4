using UnityEngine;

public class MoveBullet : MonoBehaviour
{
    GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("myPlayer");
    }

    // Update is called once per frame
    void Update()
    {
        // Moves at most 50 units a second (1 a frame at 50 frames a second), whatever the frame rate.
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 50f * Time.deltaTime);
    }
}
