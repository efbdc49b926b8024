/*
 * Scrolls this object rightward and snaps it back to its start once its world x reaches twice the
 * child sprite's width; for example, a width of 10 resets it at x 20.
 */
using UnityEngine;

public class FloorTextureMove : MonoBehaviour{

    public float velocidad;

    private float sizeFloor;
    private Vector3 startPosition;
    private Vector3 distanceToMove = new Vector3(1, 0, 0);

    private void Awake() {
        sizeFloor = GetComponentInChildren<SpriteRenderer>().size.x;
        startPosition = gameObject.transform.position;
    }

    // Update is called once per frame
    private void Update() {
        if (transform.position.x >= sizeFloor*2) {
            transform.position = startPosition;
        }
        // Lerp with t = velocidad * deltaTime moves it about velocidad units per second.
        transform.position = Vector3.Lerp(transform.position, transform.position + distanceToMove, velocidad * Time.deltaTime);
    }
}
