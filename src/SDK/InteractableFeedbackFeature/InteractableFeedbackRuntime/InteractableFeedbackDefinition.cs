/*
 * Asset that sets the feedback for two interaction states, hover and click, each with an optional
 * haptic pulse and a sound trigger name.
 */
using InspectorToolkit;
using UnityEngine;

namespace Meldator.InteractableFeedback
{
    [CreateAssetMenu(menuName = "Meldator/Interactable/Feedback Definition")]
    public class InteractableFeedbackDefinition : ScriptableObject
    {
        [System.Serializable]
        public struct StateInfo
        {
            public bool haptics;

            [ConditionalField(nameof(haptics))] 
            public float amplitude;
            
            [ConditionalField(nameof(haptics))]
            public float duration;

            public string soundTrigger;
        }

        /// <summary>
        /// The default hover pulse is weak and brief, amplitude 0.3 for duration 0.005, against
        /// amplitude 0.9 for duration 0.1 on click.
        /// </summary>
        public StateInfo hover = new StateInfo()
        {
            haptics = true,
            amplitude = 0.3f,
            duration = 0.005f,
            soundTrigger = "",
        };

        public StateInfo click = new StateInfo()
        {
            haptics = true,
            amplitude = .9f,
            duration = .1f,
            soundTrigger = "",
        };
    }
}
