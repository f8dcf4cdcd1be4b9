/*
 * Swaps a random reel output for scripted positions on onboarding spins. The positions come from a
 * resource keyed by theme id, and the attribute inside it is keyed by spin count. The local and
 * remote lookups both fall back to the given list when the theme or spin is -1, the resource is
 * missing or the attribute is empty. The remote lookup also falls back once the
 * onboarding-completed flag is set or the service is not registered.
 */
using Velrivex.GarlaTor.impl;
using GarlaTor;
using System.Collections.Generic;
using UnityEngine;

namespace SlotMachine.Reels { 
    public class SwrveOnboardingOutputs{
        private const string ONBOARDING_OUTPUT_RESOURCE_KEY = "onboarding_machine_";
        private const string ONBOARDING_SPIN_ATTRIBUTE_KEY = "output_spin_";
        private int themeId = -1;

        public SwrveOnboardingOutputs(int themeId) {
            this.themeId = themeId;
        }

        public List<int> GetOutputFromLocal(List<int> randomOutput, long spinCount)
        {
            if (themeId == -1 || spinCount == -1)
                return randomOutput;

            // For theme 12 and spin 3 the keys become "onboarding_machine_12" and "output_spin_3".
            var resource = Velrivex.Swrve.SwrveLocal.Instance.GetResource(ONBOARDING_OUTPUT_RESOURCE_KEY + themeId);
            if (resource == null)
                return randomOutput;

            string outputString = resource.GetAttribute(ONBOARDING_SPIN_ATTRIBUTE_KEY + spinCount, string.Empty);
            return ParseOutput(outputString, randomOutput);
        }

        public List<int> GetOutputFromRemote(List<int> randomOutput, long spinCount)
        {
            if (themeId == -1 || spinCount == -1 || GarlaTor.Core.Services.Get<UserFlagService>("default").HasFlag("onboarding_completed"))
                return randomOutput;

            if (SwrveService.IsRegistered()) {
                var resource = SwrveComponent.Instance.SDK.ResourceManager.GetResource(ONBOARDING_OUTPUT_RESOURCE_KEY + themeId);
                if (resource == null)
                    return randomOutput;

                string outputString = resource.GetAttribute (ONBOARDING_SPIN_ATTRIBUTE_KEY + spinCount, string.Empty);
                return ParseOutput (outputString, randomOutput);
            } else {
                return randomOutput;
            }
        }

        private List<int> ParseOutput(string output, List<int> randomOutput)
        {
            if (string.IsNullOrEmpty(output))
                return randomOutput;

            var itemIndexStrings = output.Split(',');

            // With fewer entries than reels the list is left untouched, and any extra entries are
            // ignored.
            if (itemIndexStrings.Length < randomOutput.Count)
                return randomOutput;

            for (var i = 0; i < randomOutput.Count; i++)
            {
                int itemIndex;
                // A failed parse leaves the index at 0, so that reel is set to position 0. The
                // caller's list is changed in place.
                int.TryParse(itemIndexStrings[i], out itemIndex);
                randomOutput[i] = itemIndex;
            }

            return randomOutput;
        }
    }
}
