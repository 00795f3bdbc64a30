// Stand-in for uniSWF's display list: objects keep their place, look and listeners; nothing is drawn.
using System;
using System.Collections.Generic;
using pumpkin.events;

namespace pumpkin.display
{
    public class DisplayObject
    {
        public string name;
        public float x, y, width, height;
        public float scaleX = 1, scaleY = 1, alpha = 1;
        public bool visible = true, mouseEnabled = true;
        private Dictionary<string, Action<CEvent>> listeners = new Dictionary<string, Action<CEvent>>();

        public void addEventListener(string type, Action<CEvent> listener)
        {
            listeners[type] = listeners.GetValueOrDefault(type) + listener;
        }

        public void dispatchEvent(CEvent evt)
        {
            evt.currentTarget = this;
            listeners.GetValueOrDefault(evt.type)?.Invoke(evt);
        }
    }

    public class DisplayObjectContainer : DisplayObject
    {
        public bool mouseChildrenEnabled = true;
        private List<DisplayObject> children = new List<DisplayObject>();

        public DisplayObject addChild(DisplayObject child)
        {
            children.Add(child);
            return child;
        }

        public DisplayObject getChildAt(int index)
        {
            return children[index];
        }

        public DisplayObject getChildByName(string name)
        {
            return children.Find(c => c.name == name);
        }
    }

    public class Stage : DisplayObjectContainer { }

    public class MovieClipOverlayCameraBehaviour : UnityEngine.MonoBehaviour
    {
        public static MovieClipOverlayCameraBehaviour instance;
        public Stage stage = new Stage();

        void Awake()
        {
            instance = this;
        }
    }
}
