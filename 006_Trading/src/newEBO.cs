namespace Trading
{
    /// <summary>
    /// The event-triggered order basket window whose orders EBTconfirmation shows (OMSWrapper.SendEBOOrder sends such a
    /// basket). Nothing in the tree opens it or reads from it, so it has no members of its own.
    /// </summary>
    public class newEBO : MagicForm
    {
    }
}
