/*
 * Scrolls this object's material texture sideways at a speed taken from LevelsGameController. In
 * the Armageddon and Main scenes the speed stays 0 until SetVelocityBackground sets it. Scrolling
 * can be paused and resumed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveBackground : MonoBehaviour {

    private float velocidad;

    private GameObject gameController;
    private LevelsGameController levelsGameController;
    private bool backgroundMoviendose;
    private float aumentar;

    private void Awake() {
        backgroundMoviendose = true;
        gameController = GameObject.FindWithTag("GameController");
        if (SceneManager.GetActiveScene().name != "Armageddon") {
            if (SceneManager.GetActiveScene().name != "Main") {
                levelsGameController = gameController.GetComponent<LevelsGameController>();
                velocidad = levelsGameController.GetVelocityModeLevels();
            }
        }
    }

    private void Update() {
        if (backgroundMoviendose) {
            aumentar += 0.05f;
            if (aumentar >= 5) {
                aumentar = 0;
            }
            // The counter wraps at 5, so the offset cycles from 0 up to velocidad/120. With
            // velocidad 12 it runs from 0 to 0.1 and then jumps back. The counter advances per
            // frame, not per second.
            GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(velocidad * aumentar / 600f, 0);
        }
    }

    public void ModificarBackgroundMoviendose(bool moviendose) {
        backgroundMoviendose = moviendose;
    }

    public void SetVelocityBackground(float velocity) {
        velocidad = velocity;
    }
}
