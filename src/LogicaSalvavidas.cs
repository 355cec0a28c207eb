/*
 * Spawns supply crates at four fixed spawn points. Each frame, keys F, G, H and J each drop a time
 * crate at points 1 to 4. The LanzarTiempo and LanzarBala methods drop a time or ammo crate at a
 * given point with no key check. Each crate takes both the position and the rotation of its spawn
 * point object.
 */
using UnityEngine;

public class LogicaSalvavidas : MonoBehaviour
{
    /// <summary>
    /// Four scene anchors, read only for their transforms, so moving or rotating one in the editor
    /// changes where and how its crates appear.
    /// </summary>
    public GameObject PuntoSalvavidas1;
    public GameObject PuntoSalvavidas2;
    public GameObject PuntoSalvavidas3;
    public GameObject PuntoSalvavidas4;
    public GameObject CajaBalas;
    public GameObject CajaTiempo;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding F spawns one crate
        // rather than one per frame. The four checks are independent, so pressing several keys in
        // one frame spawns several crates.
        if (Input.GetKeyDown(KeyCode.F)) //LANZAR CAJA TIEMPO
        {
            Instantiate (CajaTiempo,PuntoSalvavidas1.transform.position,PuntoSalvavidas1.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.G)) //LANZAR CAJA TIEMPO
        {
            Instantiate(CajaTiempo, PuntoSalvavidas2.transform.position, PuntoSalvavidas2.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.H)) //LANZAR CAJA TIEMPO
        {
            Instantiate(CajaTiempo, PuntoSalvavidas3.transform.position, PuntoSalvavidas3.transform.rotation);
        }
        if (Input.GetKeyDown(KeyCode.J)) //LANZAR CAJA TIEMPO
        {
            Instantiate(CajaTiempo, PuntoSalvavidas4.transform.position, PuntoSalvavidas4.transform.rotation);
        }
    }

    void LanzarTiempo1()
    {
        Instantiate(CajaTiempo, PuntoSalvavidas1.transform.position, PuntoSalvavidas1.transform.rotation);
    }

    void LanzarTiempo2()
    {
        Instantiate(CajaTiempo, PuntoSalvavidas2.transform.position, PuntoSalvavidas2.transform.rotation);
    }

    void LanzarTiempo3()
    {
        Instantiate(CajaTiempo, PuntoSalvavidas3.transform.position, PuntoSalvavidas3.transform.rotation);
    }

    void LanzarTiempo4()
    {
        Instantiate(CajaTiempo, PuntoSalvavidas4.transform.position, PuntoSalvavidas4.transform.rotation);
    }

    /// <summary>
    /// Same pattern as the time crate methods above, but it spawns the CajaBalas prefab at point 1.
    /// </summary>
    void LanzarBala1()
    {
        Instantiate(CajaBalas, PuntoSalvavidas1.transform.position, PuntoSalvavidas1.transform.rotation);
    }

    void LanzarBala2()
    {
        Instantiate(CajaBalas, PuntoSalvavidas2.transform.position, PuntoSalvavidas2.transform.rotation);
    }

    void LanzarBala3()
    {
        Instantiate(CajaBalas, PuntoSalvavidas3.transform.position, PuntoSalvavidas3.transform.rotation);
    }

    void LanzarBala4()
    {
        Instantiate(CajaBalas, PuntoSalvavidas4.transform.position, PuntoSalvavidas4.transform.rotation);
    }
}
