// Stand-in of the Unity engine, not Unity's code: Object, GameObject, Component, MonoBehaviour and
// Transform, written from what the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        // Unity's null rules: a destroyed object compares equal to null and converts to false.
        public static implicit operator bool(Object o) => !(o is null) && !o.destruido;
        public static bool operator ==(Object a, Object b) => a ? (object)a == b : !b;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object otro ? this == otro : o is null && !this;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>
        /// Copies a GameObject, or the object a component sits on, with its components, their field
        /// values and its children; for a component it returns the copy's component.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            Component componente = original as Component;
            GameObject origen = componente ? componente.gameObject : original as GameObject;
            GameObject copia = Motor.Copiar(origen, position - origen.transform.position);
            copia.name = origen.name + "(Clone)";
            copia.transform.rotation = rotation;
            return componente ? copia.componentes[origen.componentes.IndexOf(componente)] as T : copia as T;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        /// <summary>Destroys at the end of the frame once t seconds of game time have passed.</summary>
        public static void Destroy(Object obj, float t) => Motor.DestruirEn(obj, t);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> componentes = new List<Component>();
        internal readonly List<GameObject> hijos = new List<GameObject>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Motor.escena.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => componentes.Where(c => c).OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => componentes.FirstOrDefault(c => c && c.GetType().Name == type);

        public void SendMessage(string methodName) => Motor.Enviar(this, methodName, new object[0]);

        public void SendMessage(string methodName, object value) => Motor.Enviar(this, methodName, new[] { value });

        public static GameObject FindGameObjectWithTag(string tag) => Motor.Objetos.FirstOrDefault(g => g.tag == tag);

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
    }

    public class Component : Object
    {
        internal bool iniciado;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

        internal Component Clonar()
        {
            Component copia = (Component)MemberwiseClone();
            copia.iniciado = false;
            return copia;
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// Position and rotation in the world. Children do not follow a turning or moving parent, so a
    /// local angle is the world angle.
    /// </summary>
    public class Transform : Component
    {
        internal Transform padre;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }

        public Transform parent
        {
            get => padre;
            set
            {
                padre?.gameObject.hijos.Remove(gameObject);
                padre = value;
                padre?.gameObject.hijos.Add(gameObject);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }
}
