/*
 * Shows a login form that fills domain, user name and password from a key=value settings file in
 * the documents folder. On submit it checks the three fields, writes domain and user name back to
 * that file, and requests the agent's settings with the entered credentials. When settings come
 * back, the agent logo is fetched once into the documents folder. Depending on the returned status
 * and app list, it then replaces the main page with the client list or shows a message.
 * IniFileReader parses the file into one Hashtable, which the page edits in place and hands back
 * for saving.
 */
using System;
using System.IO;
using System.Net;
using Xamarin.Forms;

using TallaRia;

namespace Tortarex
{
    public class page_AgentLogin : ContentPage
    {
        myEntry txtDomain, txtLogin, txtPassword;
        Button btn;
        /// <summary>
        /// Kept as a field so that the same instance that loaded the settings writes them back on
        /// submit.
        /// </summary>
        IniFileReader iniFile;
        /// <summary>
        /// This is the same Hashtable object the reader returns from Data, so edits here also
        /// change the reader's cached copy.
        /// </summary>
        System.Collections.Hashtable hash;
        
        public page_AgentLogin()
        {
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);
            iniFile = new IniFileReader(GlobalVar.documentsPath + "/iniSettingFile.ini");
            hash = iniFile.Data;

            // A missing key gives an empty field instead of an exception. On a first run the file
            // is created empty, so all three entries start blank.
            var domain = hash["txtDomain"] == null ? "" : hash["txtDomain"].ToString();
            var username = hash["txtLogin"] == null ? "" : hash["txtLogin"].ToString();
            var password = hash["txtPassword"] == null ? "" : hash["txtPassword"].ToString();
            txtDomain = new myEntry() { Text = domain, Placeholder = "domain".t() };
            txtLogin = new myEntry() { Text = username, Placeholder = "username".t() };
            txtPassword = new myEntry() { Text = password, Placeholder = "password".t(), IsPassword = true };
            btn = new Button()
            { 
                Text = "Submit".t(),
                BorderRadius = 5,
                BorderColor = Color.Gray,
                BorderWidth = 0.5,
            };

            btn.Clicked += (sender, e) =>
            {
                try
                {
                    bool ctrlSts = false;
                    // All three checks run without short-circuiting, so every empty field is
                    // flagged at once before the request is skipped.
                    if (string.IsNullOrEmpty(txtDomain.Text)) { txtDomain.IsContentError(); ctrlSts = true; }
                    if (string.IsNullOrEmpty(txtLogin.Text)) { txtLogin.IsContentError(); ctrlSts = true; }
                    if (string.IsNullOrEmpty(txtPassword.Text)) { txtPassword.IsContentError(); ctrlSts = true; }
                    if (ctrlSts==false)
                    {
                        hash["txtDomain"] = txtDomain.Text;
                        hash["txtLogin"] = txtLogin.Text;
                        hash.Remove("txtPassword");   // the password is not kept on the device
                        // Saved before the request is made, so domain and user name persist even
                        // when the login fails.
                        iniFile.SaveData(hash);

                        // The password comes from the entry field, not from the settings hash,
                        // which no longer holds it.
                        DataStruc_AgentSettingsReq req = new DataStruc_AgentSettingsReq() {domain= txtDomain.Text ,username=txtLogin.Text,password=txtPassword.Text};
                        GlobalVar.agentSettings = GlobalJSon.getData(req);
                        // A null result shows no message. A non-null result whose status is not 1
                        // shows the returned error text.
                        if (GlobalVar.agentSettings != null)
                        {
                            string logoFile = System.IO.Path.Combine(GlobalVar.documentsPath, "AgentLogo.png");
                            // The logo is downloaded only when no file exists yet, so a later
                            // change of logoUrl has no effect. Download or write errors are
                            // swallowed and the login continues.
                            if (!System.IO.File.Exists(logoFile))
                            {
                                try { 
                                    using WebClient wClient = new WebClient();
                                    byte[] dataLogo = (wClient.DownloadData(GlobalVar.agentSettings.logoUrl));
                                    System.IO.File.WriteAllBytes(logoFile, dataLogo);
                                    wClient.Dispose();
                                }
                                catch { }
                            }
                            
                            if(GlobalVar.agentSettings.status==1)
                            {
                                 if (GlobalVar.agentSettings.AppInfo != null)
                                {
                                    GlobalFunc.setMainPage(new NavigationPage(new page_AgentClientList(GlobalVar.agentSettings.AppInfo)));
                                }
                                 else
                                    GlobalFunc.DisplayMessage("Login", "Your account do not have any Apps");
                            }
                            else
                                GlobalFunc.DisplayMessage("Login", GlobalVar.agentSettings.errMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from validation, saving or the request ends up here as a
                    // message box, and the page stays shown.
                    GlobalFunc.DisplayMessage("Login", ex.Message);
                }
            };

            // The logo is chosen when the page is built, so a logo downloaded during this page's
            // login appears only on a page created later.
            Image logo = new Image();
            var logoFile = System.IO.Path.Combine(GlobalVar.documentsPath, "AgentLogo.png");
            if (System.IO.File.Exists(logoFile))
            {
                logo.Source = Xamarin.Forms.ImageSource.FromFile(logoFile);
            }

            Title = "Login".t();
            Content = new StackLayout()
            { 
                Padding=new Thickness(50,50,50,0),
                Children={logo,txtDomain,txtLogin,txtPassword,btn}
            };
        }
    }

    /// <summary>
    /// Reads and writes a flat file with one key=value pair per line. Lines without '=' are
    /// ignored, and the parsed pairs live in m_hash for the reader's lifetime.
    /// </summary>
    public class IniFileReader
    {
        string m_InputFile;
        /// <summary>
        /// Also serves as a cache flag: once it is non-empty, Data returns m_hash without rereading
        /// the file.
        /// </summary>
        string m_FileContent;
        System.Collections.Hashtable m_hash = new System.Collections.Hashtable();
        public IniFileReader(string inputFile) { m_InputFile = inputFile; }

        /// <summary>
        /// Pairs are joined by newlines with no trailing newline. A null value makes ToString throw
        /// inside the loop, which is caught and shown, leaving the old file untouched.
        /// </summary>
        public void SaveData(System.Collections.Hashtable hash)
        {
            try {
                m_FileContent = "";
                foreach (System.Collections.DictionaryEntry de in hash)
                {
                    if (m_FileContent == "")
                    {
                        m_FileContent = de.Key.ToString() + "=" + de.Value.ToString();
                    }
                    else
                    {
                        m_FileContent = m_FileContent + "\n" + de.Key.ToString() + "=" + de.Value.ToString();
                    }
                }

                // Deleting first lets FileMode.CreateNew succeed, since it throws if the file
                // already exists.
                if (File.Exists(m_InputFile)) File.Delete(m_InputFile);
                FileStream fs = new FileStream(m_InputFile, FileMode.CreateNew);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(m_FileContent);
                sw.Close();
                sw.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception exx)
            {
                GlobalFunc.DisplayMessage("IniFileReader", exx.Message);
            }
        }

        public System.Collections.Hashtable Data
        {
            get
            {
                try {
                    // An empty file leaves m_FileContent empty, so each access rereads and
                    // reparses until something is loaded or saved.
                    if (string.IsNullOrEmpty(m_FileContent))
                    {
                        // OpenOrCreate turns a missing file into an empty one instead of an error.
                        FileStream fs = new FileStream(m_InputFile, FileMode.OpenOrCreate);
                        StreamReader sr = new StreamReader(fs);
                        m_FileContent = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();
                        fs.Close();
                        fs.Dispose();

                        string[] lines = m_FileContent.Split('\n');
                        foreach (string line in lines)
                        {
                            // Splitting only at the first '=' keeps later '=' signs in the value:
                            // "txtDomain=a=b" gives key txtDomain and value "a=b".
                            string[] items = line.Split('=', 2);
                            if (items.Length == 2)
                            {
                                // Add throws on a repeated key. The catch then shows the message,
                                // and the lines after that key are not loaded.
                                m_hash.Add(items[0], items[1]);
                            }
                        }
                    }
                }
                catch(Exception exx)
                {
                    GlobalFunc.DisplayMessage("IniFileReader", exx.Message);
                }

                return m_hash;
            }
        }

    }
}
