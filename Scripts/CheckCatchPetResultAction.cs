using com.obrevel.xy.modules.game.dto;

/// <summary>
/// Built by the client (not sent by the server) and put first in the round that answers a catch
/// request, so CatchPetResultPlayer shows the catch before the rest of the round. A null result
/// means the catch failed.
/// </summary>
public class CheckCatchPetResultAction : GameVideoAction
{
    public string catchSoldierId;
    public CatchPetResult result;
}
