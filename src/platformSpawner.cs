/*
 * Keeps an endless run going by recycling a fixed set of scene platforms and obstacles instead of
 * creating new ones. A platform counts as free while it has any parent, and an obstacle while its
 * parent is the main camera. Placing an object detaches it from that parent, and
 * ReiniciarPlataformas parents everything back to the camera. The coroutine places one platform
 * ahead, waits until the player has run past it, then places the next. Each placed platform fills
 * its anchor slots with a random cactus, bird, coin or nothing.
 */
using UnityEngine;
using System.Collections;

public class platformSpawner : MonoBehaviour{

    /// <summary>
    /// SpawnPlatform reaches indexes up to 9, so all ten entries must be assigned.
    /// </summary>
    public GameObject[] plataformas = new GameObject[10];
    public GameObject coin;
    public GameObject cactusOne1, cactusOne2;
    public GameObject cactusTwo1, cactusTwo2;
    public GameObject cactusThree1, cactusThree2;
    public GameObject cactusFour1;
    public GameObject birdEnemyArriba;
    public GameObject birdEnemyEnmedio;
    public GameObject birdEnemyAbajo;

    /// <summary>
    /// Anchor slots are matched to platform indexes: Dos with 1, Cuatro with 3, Cinco with 4, Seis
    /// with 5, Ocho with 7, Nueve with 8 and Diez with 9. Indexes 0, 2 and 6 get no obstacles.
    /// </summary>
    public GameObject[] objetosPlataformaDos=new GameObject[2];
    public GameObject[] objetosPlataformaCuatro=new GameObject[2];
    public GameObject[] objetosPlataformaCinco = new GameObject[2];
    public GameObject[] objetosPlataformaSeis= new GameObject[4];
    public GameObject[] objetosPlataformaOcho= new GameObject[5];
    public GameObject[] objetosPlataformaNueve= new GameObject[3];
    public GameObject[] objetosPlataformaDiez= new GameObject[1];
    

    private bool gameStarted = false;
    private GameObject player;
    private float posicionActual;
    private float posicionLlegada;
    /// <summary>
    /// Width of the last placed platform; the loop uses it to decide how far the player must run
    /// before the next spawn.
    /// </summary>
    private float sizePlatform;
    /// <summary>
    /// Kept so that ReiniciarPlataformas can stop the running loop before starting a new one, so
    /// two loops never spawn at once.
    /// </summary>
    private Coroutine spawnRoutine;
    
    // Start is called before the first frame update
    void Start() { 
        // An object tagged Player must exist by Start, because the loop reads its position every
        // frame.
        player = GameObject.FindWithTag("Player");
        spawnRoutine = StartCoroutine(InstanciarPlataformas());
    }

    IEnumerator InstanciarPlataformas() {
            while (true)
            {
                SpawnPlatform();
                posicionActual = player.GetComponent<Transform>().position.x;
                // For example, with the player at x 0 and a platform 6 wide, the target is 8, so
                // the next platform appears once the player reaches x 8.
                posicionLlegada = posicionActual + sizePlatform+2;
          
                while (posicionActual < posicionLlegada){
                    posicionActual = player.transform.position.x;
                    yield return null;
                }
            }
    }

    void SpawnPlatform() {

        // Draws 0 to 8; index 9 is reached only by falling through from a taken index.
        int plataformarandom = Random.Range(0, 9);

        float randomPosY=Random.Range(-4.2f, -2.9f);

        // Each branch uses its platform if that platform still has a parent; otherwise it passes
        // the draw on to the next index.
        if (plataformarandom == 0) { 
            if(plataformas[plataformarandom].transform.parent){
            sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
            // The position is set in the current parent's local space, which is the camera after a
            // reset, at 12 units plus half the width ahead. For example, a width of 6 gives local
            // x 15.
            plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2, randomPosY, 10);
            // Clearing the parent keeps the world position, so the platform stops following the
            // camera, stays put for the player, and now counts as taken.
            plataformas[plataformarandom].transform.parent=null;
            }
            else{
                plataformarandom=1;
            }
        }
        if (plataformarandom == 1) {
            if(plataformas[plataformarandom].transform.parent){
                sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                // Each anchor gets its own independent draw.
                for(int i=0;i<objetosPlataformaDos.Length;i++){
                    AparecerEnemigo(objetosPlataformaDos[i]);
                }
            }
            else{
                plataformarandom = 2;
            }
        }
        if (plataformarandom == 2) {
            if (plataformas[plataformarandom].transform.parent) { 
                sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition= new Vector3(12f+ sizePlatform/2, randomPosY, 10);
                plataformas[plataformarandom].transform.parent = null;
            }
            else{
                plataformarandom = 3;
            }
        }
        if (plataformarandom == 3) {
            if(plataformas[plataformarandom].transform.parent){
                    sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                  for(int i=0;i<objetosPlataformaCuatro.Length;i++){
                    AparecerEnemigo(objetosPlataformaCuatro[i]);
                }
            }
            else{
                plataformarandom = 4;
            }
           
        }
        if (plataformarandom == 4) {
            if(plataformas[plataformarandom].transform.parent){
                sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
               
                for(int i=0;i<objetosPlataformaCinco.Length;i++){
                    AparecerEnemigo(objetosPlataformaCinco[i]);
                }
            }
            else{
                plataformarandom = 5;
            }
            
        }
        if (plataformarandom == 5) {
            if(plataformas[plataformarandom].transform.parent){
                sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                  for(int i=0;i<objetosPlataformaSeis.Length;i++){
                    AparecerEnemigo(objetosPlataformaSeis[i]);
                }
            }
            else{
                plataformarandom=6;
            }
           
        }
        if (plataformarandom == 6) {
            if(plataformas[plataformarandom].transform.parent){
                sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                }
            else{
                plataformarandom = 7;
            }
            
        }
        if (plataformarandom == 7) {
            if(plataformas[plataformarandom].transform.parent){
                    sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
              
                for(int i=0;i<objetosPlataformaOcho.Length;i++){
                    AparecerEnemigo(objetosPlataformaOcho[i]);
                }
            }
            else{
                plataformarandom = 8;
            }    
        }
        if (plataformarandom == 8) {
             if(plataformas[plataformarandom].transform.parent){
                    sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f+sizePlatform/2,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                
                for(int i=0;i<objetosPlataformaNueve.Length;i++){
                    AparecerEnemigo(objetosPlataformaNueve[i]);
                }
            }
            else{
                plataformarandom = 9;
            }
       
        }
        if (plataformarandom == 9) {
            if(plataformas[plataformarandom].transform.parent){
                    sizePlatform=plataformas[plataformarandom].GetComponent<SpriteRenderer>().bounds.size.x;
                plataformas[plataformarandom].transform.localPosition=new Vector3(12f + sizePlatform/2f,randomPosY,10);
                plataformas[plataformarandom].transform.parent=null;
                   
                for(int i=0;i<objetosPlataformaDiez.Length;i++){
                    AparecerEnemigo(objetosPlataformaDiez[i]);
                }
            }
            else{
                // If index 9 is also taken, the whole draw starts over with a new random index and
                // height.
                SpawnPlatform();
            }
        
        }

    }


    /// <summary>
    /// Places one pooled item on the given anchor. Random.Range(1,8) gives 1 to 7: 1 to
    /// 4 are cactus kinds, 5 is a bird, 6 is a coin, 7 places nothing.
    /// </summary>
    void AparecerEnemigo(GameObject anchor) {
        int randomItem = Random.Range(1,8);
        if (randomItem == 1) {
            // This cactus kind has two copies, and the first one still under the camera is used.
            // When both are out, the draw moves on to the next kind.
            if (cactusOne1.transform.parent == Camera.main.transform) {
                cactusOne1.transform.parent = null;
                // As a child of the anchor, the obstacle moves with its platform, and local (0, 0,
                // 5) puts it on the anchor point.
                cactusOne1.transform.parent = anchor.transform;
                cactusOne1.transform.localPosition = new Vector3(0, 0, 5);
            }
            else if (cactusOne2.transform.parent == Camera.main.transform) {
                cactusOne2.transform.parent = null;
                cactusOne2.transform.parent = anchor.transform;
                cactusOne2.transform.localPosition = new Vector3(0, 0, 5);
            }
            else {
                randomItem = 2;
            }  
        }
        if (randomItem == 2) {
            if (cactusTwo1.transform.parent == Camera.main.transform) {
                cactusTwo1.transform.parent = null;
                cactusTwo1.transform.parent = anchor.transform;
                cactusTwo1.transform.localPosition = new Vector3(0, 0, 5);
            }
            else if (cactusTwo2.transform.parent == Camera.main.transform) {
                cactusTwo2.transform.parent = null;
                cactusTwo2.transform.parent = anchor.transform;
                cactusTwo2.transform.localPosition = new Vector3(0, 0, 5);
            }
            else {
                randomItem = 3;
            }     
        }
        if (randomItem == 3) {
            if (cactusThree1.transform.parent == Camera.main.transform) {
                cactusThree1.transform.parent = null;
                cactusThree1.transform.parent = anchor.transform;
                cactusThree1.transform.localPosition = new Vector3(0, 0, 5);
            }
            else if (cactusThree2.transform.parent == Camera.main.transform) {
                cactusThree2.transform.parent = null;
                cactusThree2.transform.parent = anchor.transform;
                cactusThree2.transform.localPosition = new Vector3(0, 0, 5);
            }
            else {
                // When both third-kind copies are out, the draw goes to the birds rather than the
                // fourth kind, because the fourth-kind test is an else-if on this one.
                randomItem = 5;
            }
        }
        else if (randomItem == 4) {
            // The single fourth-kind copy also falls back to the birds when it is already out.
            if (cactusFour1.transform.parent == Camera.main.transform) {
                cactusFour1.transform.parent = null;
                cactusFour1.transform.parent = anchor.transform;
                cactusFour1.transform.localPosition = new Vector3(0, 0, 5);
            }
            else {
                randomItem = 5;
            }     
        }
         if (randomItem == 5) {
            // Draws a bird height: 1 tries the low bird at y -0.25, 2 the middle at 0.55, and 3
            // the top at 1.3. Each falls through to the next height when that bird is out.
            int randomBird = Random.Range(1, 4);
            if (randomBird == 1) {
                if (birdEnemyAbajo.transform.parent == Camera.main.transform) {
                    birdEnemyAbajo.transform.parent = null;
                    birdEnemyAbajo.transform.parent = anchor.transform;
                    birdEnemyAbajo.transform.localPosition = new Vector3(0, -0.25f, 5);
                }
                else {
                    randomBird = 2;
                }
            }
            if (randomBird == 2) {
                if (birdEnemyEnmedio.transform.parent == Camera.main.transform) {
                    birdEnemyEnmedio.transform.parent = null;
                    birdEnemyEnmedio.transform.parent = anchor.transform;
                    birdEnemyEnmedio.transform.localPosition = new Vector3(0, 0.55f, 5);
                }
                else {
                    randomBird = 3;
                }
            }
            if (randomBird == 3) {
                if (birdEnemyArriba.transform.parent == Camera.main.transform) {
                    birdEnemyArriba.transform.parent = null;
                    birdEnemyArriba.transform.parent = anchor.transform;
                    birdEnemyArriba.transform.localPosition = new Vector3(0, 1.3f, 5);
                }
                else {
                    // If the top bird is also out, the whole item is redrawn by calling this
                    // method again with the same anchor.
                    AparecerEnemigo(anchor);
                 }
            }
        }

        if (randomItem == 6) {
            // Coins are new instances made as children of the anchor, not taken from the pool.
            Instantiate(coin, anchor.transform);
        }
    }

    /// <summary>
    /// Resets the run to its starting layout. It stops the loop, hides every platform under the
    /// camera so all count as free, and returns every obstacle. It then sets platform 1 just behind
    /// the camera as the starting ground and restarts the loop.
    /// </summary>
    public void ReiniciarPlataformas() {
        if (spawnRoutine != null) {
            StopCoroutine(spawnRoutine);
        }
        for (int i = 0; i < plataformas.Length; i++) { 
            // The world position is set before reparenting, so the platform stays at x -30
            // relative to the world when it becomes the camera's child.
            plataformas[i].transform.position = new Vector3(-30, -3, 10);
            plataformas[i].GetComponent<SpriteRenderer>().enabled = false;
            plataformas[i].transform.parent = Camera.main.transform;
        }
        EnemyToParent(cactusOne1);
        EnemyToParent(cactusOne2);
        EnemyToParent(cactusTwo1);
        EnemyToParent(cactusTwo2);
        EnemyToParent(cactusThree1);
        EnemyToParent(cactusThree2);
        EnemyToParent(cactusFour1);
        EnemyToParent(birdEnemyAbajo);
        EnemyToParent(birdEnemyArriba);
        EnemyToParent(birdEnemyEnmedio);
        // Platform 1 is placed one unit left of the camera and shown again. Detaching it marks it
        // as taken, so SpawnPlatform skips it until the next reset.
        plataformas[1].transform.position= new Vector3(Camera.main.transform.position.x-1, -3.4f, 0);
        plataformas[1].GetComponent<SpriteRenderer>().enabled = true;
        plataformas[1].transform.parent = null;

        spawnRoutine = StartCoroutine(InstanciarPlataformas());
    }
    /// <summary>
    /// Returns one obstacle to the pool by parenting it to the camera, which is the test
    /// AparecerEnemigo uses for free objects. It also enables the BoxCollider2D, disables the
    /// PolygonCollider2D and hides the sprite, and Bird-tagged obstacles also have their Animator
    /// turned off. Each obstacle therefore needs both collider types and a SpriteRenderer on itself
    /// or a child.
    /// </summary>
    void EnemyToParent(GameObject enemy) {
        enemy.gameObject.transform.parent = Camera.main.transform;
        enemy.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        enemy.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
        enemy.gameObject.GetComponentInChildren<SpriteRenderer>().enabled = false;
        if (enemy.tag == "Bird") { 
            enemy.gameObject.GetComponent<Animator>().enabled = false;
        }
    }
}
