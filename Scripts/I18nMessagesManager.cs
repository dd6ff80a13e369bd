/*
 * Keeps one process-wide I18nGettextReader built from the Localization.mo resource and exposes
 * gettext as a static lookup. Load has to run before gettext translates anything. Until then, and
 * for null or empty input, gettext returns the string unchanged.
 */
using UnityEngine;

public class I18nMessagesManager {

    private const string MO_FILE_PATH = "Localization/Localization.mo";

    private static I18nGettextReader reader;

    public static void Load() {
        if (!Utility.IsFileExit(MO_FILE_PATH, "bytes")) {
			GameDebuger.Log("#Error : File - Localization/Localization.mo is not exit ");
			return;
		}
        TextAsset moFile = ResourceLoader.Load(MO_FILE_PATH, "bytes", false) as TextAsset;
        if (moFile != null) {
            setup(new ByteArray(moFile.bytes));
        }
    }

    private static void setup(ByteArray byteArr) {
        // A reader that already exists is kept, so calling Load again does not reload the catalog.
        if (byteArr != null && reader == null) {
			GameDebuger.Log("Localization Init Success");
            reader = new I18nGettextReader(byteArr);
        }
    }

    public static string gettext(string str)
    {
        if (reader == null || string.IsNullOrEmpty(str)) {
            return str;
        }
        return reader.translate(str);
    }



}
