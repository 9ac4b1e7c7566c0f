// Stand-in for the Unity engine: the player loop that a host steps frame by frame, time, input,
// screen, application paths, 2D contacts and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static int frameCount;
        private static HashSet<(BoxCollider2D, BoxCollider2D)> s_Contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        // One frame, in Unity's order: Start, Update, due Invokes and coroutines, 2D contacts, then a
        // pending scene load.
        public static void Step(float deltaTime)
        {
            frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in MonoBehaviour.all.ToArray())
            {
                if (!behaviour.started && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    IEnumerator routine = behaviour.Send("Start") as IEnumerator;
                    if (routine != null)
                    {
                        behaviour.StartCoroutine(routine);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in MonoBehaviour.all.ToArray())
            {
                if (behaviour.started && behaviour.isActiveAndEnabled)
                {
                    behaviour.Send("Update");
                }
            }
            foreach (Coroutine coroutine in Coroutine.running.ToArray())
            {
                if (Coroutine.running.Contains(coroutine) && coroutine.frame < frameCount && Time.time + 0.0001f >= coroutine.resumeAt)
                {
                    coroutine.Resume();
                }
            }
            CheckContacts();
            SceneManager.LoadPending();
        }

        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in MonoBehaviour.all.ToArray())
            {
                behaviour.Send("OnApplicationQuit");
            }
        }

        // A fresh start of the player: no objects, timers, contacts, scene listeners or sign-in.
        public static void Reset()
        {
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                gameObject.Destroy();
            }
            Coroutine.running.Clear();
            s_Contacts.Clear();
            SceneManager.Reset();
            Social.Reset();
            Time.time = 0f;
        }

        // Two box colliders on different objects that start to overlap send OnTriggerEnter2D when
        // either is a trigger, else OnCollisionEnter2D, to both objects.
        private static void CheckContacts()
        {
            // Any two active boxes can touch here, with no Rigidbody2D, layers, offset or
            // rotation. Unity sends these messages only when at least one of the pair has a
            // Rigidbody2D.
            BoxCollider2D[] boxes = GameObject.all.SelectMany(gameObject => gameObject.components.OfType<BoxCollider2D>()).ToArray();
            HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider2D a = boxes[i];
                    BoxCollider2D b = boxes[j];
                    if (a.isActiveAndEnabled && b.isActiveAndEnabled && a.gameObject != b.gameObject && a.Overlaps(b))
                    {
                        contacts.Add((a, b));
                        if (!s_Contacts.Contains((a, b)))
                        {
                            a.Touch(b);
                            b.Touch(a);
                        }
                    }
                }
            }
            s_Contacts = contacts;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    // The host sets what the device would report.
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool mouseButtonDown;
        public static bool mouseButton;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButtonDown;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseButton;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 unless set. Unity reports the real screen size and has no setters
        /// here.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Application
    {
        private static string s_PersistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuizGame");

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(s_PersistentDataPath);
                return s_PersistentDataPath;
            }
            // Unity's persistentDataPath is read-only.
            set
            {
                s_PersistentDataPath = value;
            }
        }

        /// <summary>
        /// Only prints the address; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("[open] " + url);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;

        // The box is centred on the object's position and sized by the absolute local scale.
        internal bool Overlaps(BoxCollider2D other)
        {
            Vector3 distance = transform.position - other.transform.position;
            return Math.Abs(distance.x) * 2f < Width + other.Width && Math.Abs(distance.y) * 2f < Height + other.Height;
        }

        private float Width { get { return size.x * Math.Abs(transform.localScale.x); } }
        private float Height { get { return size.y * Math.Abs(transform.localScale.y); } }

        internal void Touch(BoxCollider2D other)
        {
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                if (isTrigger || other.isTrigger)
                {
                    behaviour.Send("OnTriggerEnter2D", other);
                }
                else
                {
                    behaviour.Send("OnCollisionEnter2D", new Collision2D(other));
                }
            }
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; private set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    // A load takes effect at the end of the frame: every object not kept by DontDestroyOnLoad is
    // destroyed, and sceneLoaded lets the host build the new scene.
    public static class SceneManager
    {
        private static Scene s_ActiveScene;
        private static string s_PendingScene;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return s_ActiveScene;
        }

        public static void LoadScene(string sceneName)
        {
            s_PendingScene = sceneName;
        }

        internal static void LoadPending()
        {
            if (s_PendingScene == null)
            {
                return;
            }
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                if (gameObject.transform.parent == null && !gameObject.keepOnLoad)
                {
                    gameObject.Destroy();
                }
            }
            s_ActiveScene = new Scene { name = s_PendingScene };
            s_PendingScene = null;
            if (sceneLoaded != null)
            {
                sceneLoaded(s_ActiveScene);
            }
        }

        internal static void Reset()
        {
            s_PendingScene = null;
            sceneLoaded = null;
        }
    }
}
