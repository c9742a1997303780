/*
 * Keeps the program's single Settings object in step with a settings file on disk. Opening first
 * tries to deserialize the whole Settings object with XmlSerializer. If that throws, it falls back
 * to reading known elements one by one from a flat XML layout, checking the target device and the
 * software version before anything is taken. Saving always writes the XmlSerializer form and asks
 * for a path when none is set. FilePath and Algemeen.InstellingenGewijzigd are shared by all
 * methods: the readers and the writer take the path from FilePath, and only a successful write or
 * a successful open clears the changed flag.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace IxvoZo
{
    /// <summary>
    /// Holds only static members, so one document is open at a time: its content is in
    /// Algemeen.SettingsInstance and its path is in FilePath.
    /// </summary>
    class File
    {
        public static void FileNew()
        {
            // Unsaved changes are asked about only when the changed flag is set; otherwise the
            // settings are replaced at once.
            if (Algemeen.InstellingenGewijzigd)
            {
                DialogResult result = MessageBox.Show("Save changes in your document before replacing with new file?", "Save changes", MessageBoxButtons.YesNoCancel
                    , MessageBoxIcon.Question);

                // Says whether the settings may be replaced; Cancel leaves it false, so the
                // current document and path stay as they are.
                bool bVerder = false;

                switch (result)
                {
                    case DialogResult.Yes:
                        // Only a save that went through clears the changed flag; a cancelled or
                        // failed save keeps the document and its path.
                        File.FileSaveAs();
                        bVerder = !Algemeen.InstellingenGewijzigd;
                        // The path is cleared after saving, so a later Save on the new document
                        // asks for a path instead of writing over the file just saved.
                        if (bVerder) FilePath = "";
                        break;
                    case DialogResult.No:
                        bVerder = true;
                        // Clearing the path here has the same purpose as after a save: the new
                        // document gets no file until the user picks one.
                        FilePath = "";
                        break;
                    case DialogResult.Cancel:
                        break;

                }

                if (bVerder)
                {
                    // The new Settings keeps the COM port of the old one; every other field starts
                    // from the Settings defaults.
                    Settings oSet = Algemeen.SettingsInstance;
                    Algemeen.SettingsInstance = new Settings();
                    Algemeen.SettingsInstance.COMPort = oSet.COMPort;
                }
            }
            else
            {
                 // Without unsaved changes the COM port is not carried over, unlike the branch
                 // above.
                 Algemeen.SettingsInstance = new Settings();
                 FilePath = "";
             }
        }

        public static void FileOpen()
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.DefaultExt = "pdlte";
            FileDialog.Filter = "RenvoVio LTE config files (*.pdlte)|*.pdlte";
            // The file is opened only when the dialog returns OK; cancelling changes nothing.
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                File.FileOpen(FileDialog.FileName);
            }
        }

        public static void FileOpen(string _Path)
        {
            // The path is set before reading because the readers take it from FilePath. If reading
            // fails, the settings in use keep their own path.
            string OudPad = FilePath;
            FilePath = _Path;
            if (ReadFromXML())
            {
                // A converted flat file also reaches this point, so the flag is cleared. Its path
                // may then be empty or a newly saved one, as left by ReadAsFlatXML.
                Algemeen.InstellingenGewijzigd = false;
            }
            else
            {
                FilePath = OudPad;
            }
        }

        /// <summary>
        /// With no path set, this goes through Save As, which sets FilePath and calls back here, so
        /// the second call reaches WriteToXML. A cancelled dialog ends the chain without writing.
        /// </summary>
        public static void FileSave()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                FileSaveAs();
                return;
            }
            WriteToXML();
        }

        public static void FileSaveAs()
        {
            SaveFileDialog FileDialog = new SaveFileDialog();
            FileDialog.DefaultExt = "pdlte";
            FileDialog.Filter = "RenvoVio LTE config files (*.pdlte)|*.pdlte";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is kept even if the write below fails, so the next Save tries the same
                // file.
                FilePath = FileDialog.FileName;
                File.FileSave();
            }
        }
        
        /// <summary>
        /// Returns true when either reader loaded the file. Any exception, whether from opening the
        /// file or from deserializing it, sends control to the flat reader.
        /// </summary>
        private static bool ReadFromXML()
        {
            XmlSerializer mySerializer = null;
            FileStream myFileStream = null;

            try
            {
                mySerializer = new XmlSerializer(typeof(Settings));

                myFileStream = new FileStream(FilePath, FileMode.Open);

                Algemeen.SettingsInstance = (Settings)mySerializer.Deserialize(myFileStream);
                // The same post-read step is run on the loaded object in both readers.
                Algemeen.SettingsInstance.BewerkenNaUitlezen();

                return true;
            }
            catch (Exception ex)
            {
                // The stream is closed before the flat reader opens the same path.
                if(myFileStream != null)
                    myFileStream.Close();

                if (ReadAsFlatXML())
                {
                    return true;
                }

                // Reached only when the flat reader also returned false. It shows the serializer's
                // exception, not the flat reader's, and may follow messages the flat reader has
                // already shown.
                MessageBox.Show(string.Format("Error while reading settings file\r\n{0}", ex.Message));
                return false;
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }
        }

        /// <summary>
        /// Writes the whole Settings object in the serializer layout, which ReadFromXML tries
        /// first.
        /// </summary>
        private static void WriteToXML()
        {
            XmlSerializer mySerializer = null;
            FileStream myFileStream = null;

            try
            {
                mySerializer = new XmlSerializer(typeof(Settings));

                // FileMode.Create replaces any existing file at this path.
                myFileStream = new FileStream(FilePath, FileMode.Create, FileAccess.Write);

                mySerializer.Serialize(myFileStream, Algemeen.SettingsInstance);
            }
            catch (Exception ex)
            {
                // A failed save keeps the changed flag, so the user is still warned.
                MessageBox.Show(ex.ToString());
                return;
            }
            finally
            {
                if (myFileStream != null)
                    myFileStream.Close();
            }

            // Reached only after Serialize returned without throwing.
            Algemeen.InstellingenGewijzigd = false;
        }

        private static bool ReadAsFlatXML()
        {
            // bErrMissing marks a file that must be rejected (a duplicate element or an
            // exception). cMissing collects the names of absent elements, which can fall back to
            // defaults. bVersie means the device and version were accepted, and bIngelezen is the
            // result.
            bool bErrMissing = false;
            string cMissing = "";
            bool bVersie = false;
            bool bIngelezen = false;

            // Version parts as numbers, major first, three parts each.
            int[] cuVersionFile = new int[3];
            int[] cuVersionProg = new int[3];

            XmlTextReader reader = null;
            XmlDocument xmlDocument = new XmlDocument();
            // Filled from the file and only swapped in at the end, so a rejected file leaves the
            // current settings untouched.
            Settings sNew = new Settings();
            
            try
            {
                reader = new XmlTextReader(FilePath);
                // With no resolver, DTDs or entities that point outside the file are not fetched.
                reader.XmlResolver = null;
                reader.Read();

                xmlDocument.Load(reader);


                // GetElementsByTagName searches the whole document, so an element of the same name
                // at any depth counts as a duplicate.
                XmlNodeList TargetList = xmlDocument.GetElementsByTagName("TargetDevice");
                if (TargetList.Count == 0)
                {
                    // A missing TargetDevice leaves bVersie false and bErrMissing unset. The
                    // method then returns false without a message of its own, and ReadFromXML
                    // shows its error.
                    cMissing += "TargetDevice ";
                }
                else if (TargetList.Count != 1)
                {
                    bErrMissing = true;
                }
                else if (TargetList[0].InnerText != Algemeen.ApplicatieNaam)
                {
                    // If the file is for another device, bVersie stays false, so nothing is
                    // loaded and the method returns false.
                    MessageBox.Show(string.Format("The file is created for device {0}.\r\n\r\nYour application is designed for {1}."
                    + "\r\n\r\nPlease use the right program.", TargetList[0].InnerText, Algemeen.ApplicatieNaam));
                }
                else
                {
                    XmlNodeList PCSWList = xmlDocument.GetElementsByTagName("PC_SW_Version");
                    if (PCSWList.Count==0)
                    {
                        cMissing += "PC_SW_Version ";
                    }
                    else if (PCSWList.Count!=1)
                    {
                        bErrMissing = true;
                    }
                    else
                    {
                        // Example: "1.2.5" becomes {1,2,5}. Each part must be a number, or
                        // int.Parse throws and the catch below rejects the file.
                        String[] cVersionFile = PCSWList[0].InnerText.Split(".".ToCharArray());
                        String[] cVersionPD = Algemeen.Versie.Split(".".ToCharArray());
                        for (int i = 0; i < cVersionFile.Length; i++)
                        {
                            cuVersionFile[i] = int.Parse(cVersionFile[i]);
                            cuVersionProg[i] = int.Parse(cVersionPD[i]);
                        }

                        bVersie = true;
                        // Compares from the major part down. The first part where the program is
                        // higher accepts the file, the first where it is lower rejects it, and
                        // equal parts move on. Program 1.3.0 with file 1.2.9: part two is 3 > 2,
                        // so the file is accepted. Program 1.2.0 with file 1.3.0: 2 < 3, so
                        // bVersie goes false and the loop ends. Equal versions are accepted.
                        for (int i = 0; i < cuVersionProg.Length && bVersie != false; i++)
                        {
                            if (cuVersionProg[i] > cuVersionFile[i])
                            {
                                break;
                            }
                            if (cuVersionProg[i] < cuVersionFile[i])
                            {
                                bVersie = false;
                            }
                        }
                    }

                    // Only a version that was read and compared can be the reason.
                    if (!bVersie && PCSWList.Count == 1)
                    {
                        MessageBox.Show(string.Format("The file is created with software version {0}.\r\n\r\nYou currently have version {1}.\r\n\r\nNewer files are not supported.\r\n\r\nPlease upgrade your program.", PCSWList[0].InnerText, Algemeen.Versie));
                    }
                }

                if (bVersie)
                {
                    XmlNodeList nodelist = null;

                    #region Telefoonnummers
                    nodelist = xmlDocument.GetElementsByTagName("TelephoneNumbers");
                    if (nodelist.Count == 0)
                    {
                        cMissing += "TelephoneNumbers ";
                    }
                    else if (nodelist.Count != 1 || bErrMissing)
                    {
                        // Once bErrMissing is set, later elements are not read, since the file
                        // will be rejected anyway.
                        bErrMissing = true;
                    }
                    else
                    {
                        XmlNodeList tempnodelist = nodelist[0].ChildNodes;

                        // Child nodes are copied in order. Children beyond the array length are
                        // ignored, and a shorter list leaves the remaining numbers at their
                        // defaults.
                        for (int i = 0; i < tempnodelist.Count && i < sNew.TelephoneNumbers.Length; i++)
                        {
                            sNew.TelephoneNumbers[i] = tempnodelist[i].InnerText;
                        }
                    }
                    #endregion

                    #region Configuratieparameters
                    // Each element is optional: a missing one keeps its Settings default and is
                    // listed in cMissing. The names here must match the case labels below, or the
                    // value is never stored.
                    foreach (string nodename in new string[] { "GsmPinCode", "Pincode", "Pulstime", "DirectConnection"
                                                                , "OpenerTime", "PushTime", "TimeOut", "AnswerCall"
                                                                , "AutoDisconnect", "DayNight", "DoorOpenerCode", "DisconnectCode"
                                                                , "ProgressTime", "ForceLteCall"})
                    {
                        nodelist = xmlDocument.GetElementsByTagName(nodename);
                        if (nodelist.Count == 0)
                        {
                            cMissing += string.Format("{0} ", nodename);
                        }
                        else if (nodelist.Count != 1 || bErrMissing)
                        {
                            bErrMissing = true;
                        }
                        else
                        {
                            switch (nodename)
                            {
                                case "GsmPinCode":
                                    sNew.GsmPinCode = nodelist[0].InnerText;
                                    break;
                                case "Pincode":
                                    sNew.Pincode = nodelist[0].InnerText;
                                    break;
                                case "Pulstime":
                                    // Integer fields go through int.Parse. Text that is not a
                                    // number throws, and the catch rejects the whole file.
                                    sNew.Pulstime = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "DirectConnection":
                                    sNew.DirectConnection = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "OpenerTime":
                                    sNew.OpenerTime = nodelist[0].InnerText;
                                    break;
                                case "PushTime":
                                    sNew.PushTime = nodelist[0].InnerText;
                                    break;
                                case "TimeOut":
                                    sNew.TimeOut = nodelist[0].InnerText;
                                    break;
                                case "AnswerCall":
                                    sNew.AnswerCall = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "AutoDisconnect":
                                    sNew.AutoDisconnect = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "DayNight":
                                    sNew.DayNight = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "DoorOpenerCode":
                                    sNew.DoorOpenerCode = nodelist[0].InnerText;
                                    break;
                                case "DisconnectCode":
                                    sNew.DisconnectCode = nodelist[0].InnerText;
                                    break;
                                case "ProgressTime":
                                    sNew.ProgressTime = int.Parse(nodelist[0].InnerText);
                                    break;
                                case "ForceLteCall":
                                    sNew.ForceLteCall = int.Parse(nodelist[0].InnerText);
                                    break;
                            }
                        }
                    }

                    // COMPort is read with the same missing, duplicate and parse rules as the
                    // parameters above.
                    foreach (string nodename in new string[] { "COMPort" })
                    {
                        nodelist = xmlDocument.GetElementsByTagName(nodename);
                        if (nodelist.Count == 0)
                        {
                            cMissing += string.Format("{0} ", nodename);
                        }
                        else if (nodelist.Count != 1 || bErrMissing)
                        {
                            bErrMissing = true;
                        }
                        else
                        {
                            switch (nodename)
                            {
                                case "COMPort":
                                    sNew.COMPort = int.Parse(nodelist[0].InnerText);
                                    break;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Bad XML document
                bErrMissing = true;
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                xmlDocument = null;
                reader.Close();
            }

            // A rejected file shows this message even after the exception text above.
            if (bErrMissing)
            {
                MessageBox.Show("The file contains incorrect fields and can not be processed.");
            }

            if (!bErrMissing)
            {
                // Lege nodes
                if (bVersie)
                {
                    DialogResult result = DialogResult.None;
                    bool bVerder = true;
                    // With elements missing, the user chooses between defaults and giving up. No
                    // leaves the current settings in place and returns false.
                    if (!string.IsNullOrEmpty(cMissing))
                    {
                        result = MessageBox.Show(string.Format("The following parameters are missing:\r\n{0}\r\n\r\n" +
                            "If you continue, the defaults will be used for these parameters.\r\n\r\nDo you wish to continue?", cMissing),
                            "Continue with missing parameters?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        switch (result)
                        {
                            case DialogResult.Yes:
                                bVerder = true;
                                break;
                            case DialogResult.No:
                                bVerder = false;
                                break;
                        }
                    }

                    if (bVerder)
                    {
                        // Verder met geen verplichte paramaters ingevuld
                        bIngelezen = true;
                        // Only here does the file's content replace the current settings.
                        Algemeen.SettingsInstance = sNew;
                        Algemeen.SettingsInstance.BewerkenNaUitlezen();

                        result = MessageBox.Show("The file you opened has been converted to the current version.\r\n\r\nDo you wish to save the new file?", "Save converted file", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        switch (result)
                        {
                            case DialogResult.Yes:
                                // Cleared first, so a cancelled Save As does not leave the old-format
                                // file as the path that a later Save overwrites.
                                FilePath = "";
                                File.FileSaveAs();
                                break;
                            case DialogResult.No:
                                // With the path cleared, a later Save goes through Save As instead
                                // of writing over the flat file.
                                FilePath = "";
                                break;
                        }
                    }
                }
            }

            // The result is true only when the settings were taken from the file, so a declined,
            // rejected or broken file counts as not read.
            return bIngelezen;
        }

        /// <summary>
        /// Empty means the document has no file yet, and FileSave then asks for one.
        /// </summary>
        private static string FilePath = "";
    }
}
