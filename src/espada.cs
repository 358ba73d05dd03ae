/*
 * Counts down half a second from spawn, then lets the object tagged Player move again and destroys
 * this sword.
 */
using UnityEngine;

public partial class espada : MonoBehaviour
{
    float timer;

    public espada() {
        timer = 0.5f;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //timers
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<player>().sePuedeMover = true;
            Destroy(gameObject);
        }
    }
}
