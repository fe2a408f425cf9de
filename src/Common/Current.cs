using System.Linq;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// The signed-in inspector and the inspectorate. A plain stand-in for sign-in: the inspector is
    /// named by a setting and no password is asked.
    /// </summary>
    public static class Current
    {
        public static Inspector Inspector { get; private set; }
        public static Inspectorate Inspectorate { get; private set; }

        public static long Inspector_Id
        {
            get { return Inspector.Id; }
        }

        public static void Load(long inspectorId)
        {
            Inspector = new DAO<Inspector>().Get(inspectorId);
            Inspectorate = new DAO<Inspectorate>().Get(Inspector.Inspectorate_Id);
        }

        public static bool HasRight(string right)
        {
            return (Inspector.Rights ?? "").Split(',').Contains(right);
        }
    }
}
