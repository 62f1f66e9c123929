namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Checks the DTMF strings a video door phone sends: only the sixteen DTMF keys
    /// (0-9, *, #, A-D) may appear; an empty string clears the setting.
    /// </summary>
    public static class DtmfChecker
    {
        private const string DtmfKeys = "0123456789*#ABCDabcd";

        public static bool CheckDtmfText(string text)
        {
            if (text == null)
                return false;
            foreach (char c in text)
            {
                if (DtmfKeys.IndexOf(c) < 0)
                    return false;
            }
            return true;
        }
    }
}
