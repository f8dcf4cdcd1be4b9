/*
 * Asynchronous interaction contract: lookups filtered by source type, interaction type and
 * optionally status deliver InteractionData arrays through callbacks, while create and update
 * deliver a single InteractionData.
 */
using System;

namespace GarlaTor.Social
{
  public interface ICupidonManager
  {
    void GetInteractions(InteractionSourceType type, string interactionType, Action<InteractionData[], string, bool> getInteractionsCallback);
    void GetInteractionsByStatus(InteractionSourceType type, string interactionType, InteractionStatus status, Action<InteractionData[], string, bool> getInteractionsByStatusCallback);

    void CreateInteraction(CreateInteractionRequest interaction, string interactionType, string interactionKey, Action<InteractionData, string, bool> createInteractionCallback);
    void UpdateInteraction(InteractionData interaction, InteractionSourceType sourceType, string interactionType, string interactionKey, Action<InteractionData, string, bool> updateInteractionCallback);
    /// <summary>
    /// GetSourceType is the only synchronous member; it maps an interaction to SENDER or RECEIVER.
    /// </summary>
    InteractionSourceType GetSourceType(InteractionData interaction);
  }
}
