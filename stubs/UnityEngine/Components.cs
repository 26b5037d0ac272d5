// A plain stand-in for Unity's engine runtime, written for this game; not the engine.
// The built-in components: Transform, Animation, AudioSource, Renderer, GUITexture, GUIText.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Quaternion rot = Quaternion.identity;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation { get { return rot; } set { rot = value.Normalized(); } }
        public Vector3 forward
        {
            get { return rot * new Vector3(0, 0, 1); }
            set { rot = Quaternion.LookRotation(value); }
        }
        public Vector3 up { get { return rot * new Vector3(0, 1, 0); } }
        // Degrees about x, y and z, each in 0..360, in the order Quaternion.Euler applies them.
        public Vector3 eulerAngles
        {
            get
            {
                Quaternion q = rot;
                double x = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (q.w * q.x - q.y * q.z))));
                double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }
        static float Degrees(double radians) { return (float)((radians * 180 / Math.PI + 360) % 360); }
        public void Rotate(float x, float y, float z) { rotation = rot * Quaternion.Euler(x, y, z); }
    }

    public class AnimationState
    {
        public int layer { get; set; }
        public float speed { get; set; } = 1;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string clip]
        {
            get
            {
                // Any clip name gets a state here, made on first use; Unity gives null for a clip
                // the component does not have.
                if (!states.TryGetValue(clip, out AnimationState s)) states[clip] = s = new AnimationState();
                return s;
            }
        }
        /// <summary>
        /// Play only records the name and always returns true, and IsPlaying stays true until
        /// another clip or Stop, whereas in Unity a non-looping clip stops playing when it ends.
        /// </summary>
        public bool Play(string clip) { playing = clip; return true; }
        public void CrossFade(string clip) { playing = clip; }
        public void Stop() { playing = null; }
        public bool IsPlaying(string clip) { return playing == clip; }

        internal override Component Copy()
        {
            Animation a = (Animation)base.Copy();
            a.states = new Dictionary<string, AnimationState>();
            return a;
        }
    }

    public class AudioSource : Behaviour
    {
        public int timesPlayed;
        /// <summary>
        /// Only counts calls; no sound plays.
        /// </summary>
        public void Play() { timesPlayed++; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string property, Color color) { colors[property] = color; }
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public class GUIElement : Behaviour
    {
        // The screen rectangle that this element covers.
        internal virtual Rect ScreenRect() { return new Rect(transform.position.x * Screen.width, transform.position.y * Screen.height, 0, 0); }
        public bool HitTest(Vector3 screenPosition) { return ScreenRect().Contains(screenPosition.x, screenPosition.y); }
    }

    public class GUITexture : GUIElement
    {
        public Rect pixelInset;
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

        internal override Rect ScreenRect()
        {
            Rect r = base.ScreenRect();
            return new Rect(r.x + pixelInset.x, r.y + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
    }
}
