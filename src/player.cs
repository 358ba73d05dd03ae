/*
 * Reads the keyboard each frame to move the player with W/S/D/A, spawn a sword with Space and
 * change health with P and E, then redraws the heart icons. The animator's dir integer records the
 * last direction walked and aims the sword. Attacking sets sePuedeMover false, which the sword
 * later clears.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class player : MonoBehaviour
{
    public float velocidad;
    public float poder;
    public int saludMaxima;
    /// <summary>
    /// Stays between 0 and saludMaxima and sets how many hearts show.
    /// </summary>
    int saludActual;
    public bool sePuedeMover;
    public Image[] hearts;
    public GameObject espada;
    Animator animacion;

    public player() {
        velocidad = 1f;
    }

    void Start()
    {
        animacion = GetComponent<Animator>();
        saludActual = saludMaxima;
        sePuedeMover = true;
    }

    // Update is called once per frame
    void Update()
    {
        movimiento();
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ataque();
        }

        //si pulso p la vida baja
        if (Input.GetKeyDown(KeyCode.P))
        {
            if (saludActual!=0)
            saludActual--;
            
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            if (saludActual < saludMaxima)
                saludActual++;

        }
        actualizaSalud();  
    }

    void actualizaSalud()
    {
        // Hides every heart, then shows the first saludActual; with saludActual 3, indices 0 to 2
        // show. hearts needs at least that many entries.
        for(int i = 0; i<=hearts.Length-1; i++)
        {
            hearts[i].gameObject.SetActive(false);
        }
         for(int i = 0; i<=saludActual-1; i++)
        {
        hearts[i].gameObject.SetActive(true);
        }
    }

    void movimiento()
    {
        // While an attack is in progress this skips moving and animator updates.
        if (!sePuedeMover)
        {
            return;
        }
        // Only one key acts per frame, W first.
        if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(0, velocidad*Time.deltaTime, 0);
            animacion.speed = 1;
            animacion.SetInteger("dir", 0);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(0, -velocidad * Time.deltaTime, 0);
            animacion.speed = 1;
            animacion.SetInteger("dir", 1);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(velocidad * Time.deltaTime, 0, 0);
            animacion.speed = 1;
            animacion.SetInteger("dir", 2);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-velocidad * Time.deltaTime, 0, 0);
            animacion.speed = 1;
            animacion.SetInteger("dir", 3);
        }
        else
        {
            // With no key held the walk animation freezes on its current frame.
            animacion.speed = 0;
        }
    }

    void ataque()
    {
        // Movement stays locked until the sword's own timer sets sePuedeMover true again.
        sePuedeMover = false;
        GameObject swordObject = Instantiate(this.espada, transform.position, transform.rotation);
        int direccion = animacion.GetInteger("dir");//para gestionar la direccion de la espada, 0 arriba, 1 abajo, 2 derecha,3 izquierda
        // Each dir value turns the sword about z and pushes it with force poder; dir 2 rotates -90
        // degrees and moves right.
        if (direccion == 0)
        {
            swordObject.transform.Rotate(0,0, 0);
            swordObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * poder);
        }
        else if(direccion == 1)
        {
            swordObject.transform.Rotate(0, 0, 180);
            swordObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * -poder);
        }
        else if(direccion == 2)
        {
            swordObject.transform.Rotate(0, 0, -90);
            swordObject.GetComponent<Rigidbody2D>().AddForce(Vector2.right * poder);
        }
        else if(direccion == 3)
        {
            swordObject.transform.Rotate(0, 0, 90);
            swordObject.GetComponent<Rigidbody2D>().AddForce(Vector2.right * -poder);
        }
    }
}
