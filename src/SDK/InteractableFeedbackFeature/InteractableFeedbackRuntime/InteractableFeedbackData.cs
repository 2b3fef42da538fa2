/*
 * Holds per-object feedback settings for interactables: a definition asset and a choice of which
 * listener receives their feedback. Subclasses read ActiveFeedbackListener on each event.
 */
using InspectorToolkit;
using UnityEngine;

namespace Meldator.InteractableFeedback
{
    public struct HapticsDevice
    {
        public string identifier;
        public bool isValid;

        public override string ToString()
        {
            return $"[{nameof(HapticsDevice)} {identifier}]";
        }
    }

    public abstract class InteractableFeedbackData : MonoBehaviour
    {
        [AutoFind(AutoFindScope.Asset)]
        public InteractableFeedbackDefinition feedbackDefinition;

        public bool useCustomListener;

        /// <summary>
        /// Not serialized, so it is empty after loading and has to be assigned at runtime through
        /// SetListener.
        /// </summary>
        [System.NonSerialized, ShowInInspector(PlayModeVisibility.Show)]
        protected InteractableFeedbackListener feedbackListener;

        /// <summary>
        /// With useCustomListener false this resolves to the static GlobalListener, which stays
        /// null until some listener calls RegisterListenerAsGlobalListener.
        /// </summary>
        protected InteractableFeedbackListener ActiveFeedbackListener => useCustomListener ? feedbackListener : InteractableFeedbackListener.GlobalListener;

        public virtual void SetListener(InteractableFeedbackListener newFeedbackListener)
        {
            feedbackListener = newFeedbackListener;
        }
    }
}
