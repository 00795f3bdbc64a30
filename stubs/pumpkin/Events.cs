// Stand-in for uniSWF's events, text field and the namespaces MainMenu imports without using.
namespace pumpkin.events
{
    public class CEvent
    {
        public string type;
        public object currentTarget;

        public CEvent(string type)
        {
            this.type = type;
        }
    }

    public class MouseEvent : CEvent
    {
        public const string MOUSE_UP = "mouseUp";
        public const string MOUSE_DOWN = "mouseDown";
        public const string MOUSE_ENTER = "mouseEnter";
        public const string MOUSE_LEAVE = "mouseLeave";

        public MouseEvent(string type) : base(type) { }
    }
}

namespace pumpkin.text
{
    public class TextField : pumpkin.display.DisplayObject
    {
        public string text;
    }
}

namespace pumpkin.geom { }

namespace pumpkin.ex { }
