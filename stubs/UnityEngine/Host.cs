// A stand-in for the Unity engine: the host's part, which runs frames over the scene.
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Start once on behaviours not yet started, then FixedUpdate, Update and OnGUI on the behaviours
        /// of active objects; then moves each rigidbody's transform by its velocity.
        /// </summary>
        public static void Frame()
        {
            var behaviours = GameObject.scene.Where(g => g.activeSelf)
                .SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }

            GUI.drawn.Clear();
            foreach (var message in new[] { "FixedUpdate", "Update", "OnGUI" })
            {
                foreach (var behaviour in behaviours.Where(b => b.gameObject.activeSelf))
                {
                    behaviour.Send(message);
                }
            }

            foreach (var body in GameObject.scene.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null))
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
        }

        /// <summary>Empties the scene, so that the next frames start from a new one.</summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            Input.touches = new Touch[0];
            GUI.drawn.Clear();
        }
    }
}
