// Stands in for the Unity engine: rendering, sound and UI components, the drag events and the two
// namespaces that the scripts import, with only the members that src/ and example/ call. Nothing
// is drawn or heard: colours, sprites and layers are kept, and sounds are printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color32 color = new Color32(255, 255, 255, 255);
        public string sortingLayerName = "Default";
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }

    public class Animator : Behaviour { }

    public class AudioClip : Object { }

    /// <summary>The device's speaker is not rebuilt: the source prints what it plays.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            Debug.Log("[sound] " + name + " plays " + clip?.name);
        }

        public void Stop()
        {
            Debug.Log("[sound] " + name + " stops");
        }

        public void Pause()
        {
            Debug.Log("[sound] " + name + " pauses");
        }

        public void UnPause()
        {
            Debug.Log("[sound] " + name + " resumes");
        }

        public void PlayOneShot(AudioClip shot, float volumeScale)
        {
            Debug.Log("[sound] " + name + " plays once " + shot?.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color32 color = new Color32(255, 255, 255, 255);
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners.ToArray()) call();
            }
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { }
}

namespace AOT
{
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
