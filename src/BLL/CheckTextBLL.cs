using System;

namespace IS.DaldeNia.BLL.Common
{
    public static class CheckTextBLL
    {
        /// <summary>
        /// The boss's post and name for a print, when the option asks for them; none otherwise.
        /// Throws with a message when they are asked for but blank.
        /// </summary>
        public static string GetBossNameForPrint(bool isPrintBossName, string bossName)
        {
            if (!isPrintBossName) return null;
            if (string.IsNullOrWhiteSpace(bossName))
                throw new Exception("Не указаны должность и ФИО начальника подразделения. Документ будет подписан инспектором.");
            return bossName.Trim();
        }
    }
}
