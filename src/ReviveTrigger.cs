using UnityEngine;

public class ReviveTrigger : MonoBehaviour
{
    private PlayerController thisPlayerController;
    private Collider thisPlayerCollider;
    private bool reviveActivated;

    public PlayerController ThisPlayerController
    {
        set
        {
            thisPlayerController = value;
            // Setting the controller also caches its collider, so a null value throws here, and
            // triggers stay ignored until this setter runs.
            thisPlayerCollider = value.collider;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        // The flag makes entry fire once until a matching exit; the trigger's own player's
        // collider is excluded.
        if (thisPlayerCollider && col != thisPlayerCollider && col.gameObject.layer == 12 && !reviveActivated)
        {
            reviveActivated = true;
            // In network games the flag is still set for a local player, but only a remote one
            // gets revive enabled.
            if (Utils.IsNetworkGame)
            {
                if (thisPlayerController.isRemote)
                {
                    thisPlayerController.SetRevivePossible(true);
                }
            }
            else
            {
                thisPlayerController.SetRevivePossible(true);
            }
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (thisPlayerCollider && reviveActivated && col != thisPlayerCollider && col.gameObject.layer == 12)
        {
            reviveActivated = false;
            // Exit disables revive whether or not it was enabled on entry.
            thisPlayerController.SetRevivePossible(false);
        }
    }
}
