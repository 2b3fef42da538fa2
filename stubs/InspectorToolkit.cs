// Stand-in for InspectorToolkit's editor attributes, which no registry serves: they only carry their arguments.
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
        public readonly AutoFindScope scope;

        public AutoFindAttribute(AutoFindScope scope)
        {
            this.scope = scope;
        }
    }

    public class ShowInInspectorAttribute : System.Attribute
    {
        public readonly PlayModeVisibility playModeVisibility;

        public ShowInInspectorAttribute(PlayModeVisibility playModeVisibility)
        {
            this.playModeVisibility = playModeVisibility;
        }
    }

    public class ConditionalFieldAttribute : System.Attribute
    {
        public readonly string fieldName;

        public ConditionalFieldAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }
    }
}
