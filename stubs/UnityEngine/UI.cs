// Stand-in for Unity's UI graphics: a colour and, as the canvas renderer keeps it, a separate
// cross-fade alpha. Nothing is drawn; drawnAlpha tells what would be.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);

        private float fadeFrom = 1f;
        private float fadeTo = 1f;
        private int fadeStart;
        private int fadeFrames;

        /// <summary>
        /// Moves the cross-fade alpha to alpha over duration seconds, at once when the duration is
        /// 0 or the object is inactive, and keeps it there.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = crossFadeAlpha;
            fadeTo = alpha;
            fadeStart = Engine.frame;
            fadeFrames = gameObject.activeInHierarchy ? Engine.Frames(duration) : 0;
        }

        private float crossFadeAlpha
        {
            get
            {
                int done = Engine.frame - fadeStart;
                return done >= fadeFrames ? fadeTo : fadeFrom + (fadeTo - fadeFrom) * done / fadeFrames;
            }
        }

        /// <summary>
        /// The alpha it is drawn with: its colour's alpha times the cross-fade alpha.
        /// </summary>
        public float drawnAlpha
        {
            get { return Math.Clamp(color.a * crossFadeAlpha, 0f, 1f); }
        }
    }

    public class Image : Graphic
    {
    }

    public class Text : Graphic
    {
        public string text = "";
    }
}
