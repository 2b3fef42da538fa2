// Stand-in for InspectorToolkit's editor attributes, which no registry serves: they take their arguments and do nothing.
namespace InspectorToolkit
{
    public enum AutoFindScope
    {
        Asset,
    }

    public enum PlayModeVisibility
    {
        Show,
    }

    public class AutoFindAttribute : System.Attribute
    {
        public AutoFindAttribute(AutoFindScope scope)
        {
        }
    }

    public class ShowInInspectorAttribute : System.Attribute
    {
        public ShowInInspectorAttribute(PlayModeVisibility playModeVisibility)
        {
        }
    }

    public class ConditionalFieldAttribute : System.Attribute
    {
        public ConditionalFieldAttribute(string fieldName)
        {
        }
    }
}
