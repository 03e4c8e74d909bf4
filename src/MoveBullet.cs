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
        // Moves at most 1 unit per frame, so the speed depends on frame rate.
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 1f);
    }
}
