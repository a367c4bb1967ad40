/*
 * Declares the internal class PCGamesManage, which has no members.
 */
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;

namespace _torneVik.GameBox.Manage
{
    class PCGamesManage
    {
    }
}
