/*
 * Hosts the main window, which opens device data files, turns them through a temporary XML file
 * into editable template pages, and writes them back as binary files. The mode depends on which
 * configuration file sits beside the executable. With SetupToolConf the form works on folders of
 * related files; with IDRConf it works on single files, allows one instance only and may ask for a
 * configured password. To open a file, an InportExportDataController controller runs onOpen, the
 * temporary XML path is read back from the shared FileInfomation instance, a copier loads that
 * XML, and a MainTemplateInformation page is wrapped in a TemplateListDataSource entry in the list
 * box. Saving runs the other way: the copier writes XML, FileInfomation gets model and type codes
 * from the device group and the edited features, onSave writes the binary files, and then the XML
 * is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps;
using log4net;
using WELMEVIO.SetupToolUtilites.Gui;
using WELMEVIO.SetupToolUtilites.Gui.WizardSteps;
using ObjectConverter;
using InportExportDataController;
using MSTE.MultisetTemplateEditorUtilites;

namespace WELMEVIO.SetupToolUtilites
{
	/// <summary>
	/// Main window. Only one instance exists per process, because the constructor is private and
	/// Instance creates the form lazily.
	/// </summary>
	public class MainForm : Form
	{
		#region Public classes
		/// <summary>
		/// One entry of the template list: the caption shown in the list box and the
		/// MainTemplateInformation page it stands for. Every entry created in this form gets
		/// RefreshDataSource as its RefreshHandler and is handed to its own page's constructor.
		/// </summary>
		public class TemplateListDataSource
		{
			/// <summary>
			/// Must equal the property name Header, because the list box looks up the display text
			/// by this name through data binding.
			/// </summary>
			public const string DisplayMember = "Header";
			/// <summary>
			/// Must equal the property name Control, the value member the list box reads for each
			/// entry.
			/// </summary>
			public const string ValueMember = "Control";
			
			private string header;
			private MainTemplateInformation control;
			private EventHandler refreshHandler;			
			
			/// <summary>
			/// Used by every creation path in this form. Header and RefreshHandler are set first,
			/// then the page is built with this entry as an argument, and only then is Control set
			/// to that page.
			/// </summary>
			public TemplateListDataSource() { }
			
			public TemplateListDataSource(string header, MainTemplateInformation control)
			{
				this.header = header;
				this.control = control;
			}
			
			public string Header 
			{ 
				get { return this.header;  } 
				set { this.header = value; }
			}
			
			public MainTemplateInformation Control 
			{ 
				get { return this.control; } 
				set { this.control = value; }
			}
			
			/// <summary>
			/// Stored with the entry, which the page receives in its constructor; every entry made
			/// here points it at RefreshDataSource.
			/// </summary>
			public EventHandler RefreshHandler 
			{ 
				get { return this.refreshHandler; } 
				set { this.refreshHandler = value; }
			}			
		}
		#endregion
		#region Private Members
		
		/// <summary>
		/// Backing field for Instance; null until the first access.
		/// </summary>
		private static MainForm instance;
		/// <summary>
		/// Logger
		/// </summary>
		private readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Path of the XML file being worked on. After an open it is the temporary XML read from
		/// FileInfomation; during a save it is the page's FilePath, which is deleted once onSave
		/// succeeds.
		/// </summary>
		private string fileName;
		/// <summary>
		/// Binary file being opened. It is compared with each page's BinPath to catch a file that
		/// is already open.
		/// </summary>
		private string binFileName;
		/// <summary>
		/// Source folder chosen in the last ConvertFiles batch.
		/// </summary>
		private string openFolderPath;
		/// <summary>
		/// Device group picked in the first device-group dialog of a ConvertFiles batch, reused for
		/// every later file of that batch.
		/// </summary>
		private string selectDeviceGroup;
		/// <summary>
		/// Model name picked with selectDeviceGroup and reused the same way; it is passed to
		/// SetDestinationType for each file of the batch.
		/// </summary>
		private string selectModelName;
		/// <summary>
		/// Target folder chosen once per ConvertFiles batch in Setup Tool mode and passed to every
		/// save in that batch.
		/// </summary>
		private string saveFolderPath;
		/// <summary>
		/// Plain password decrypted from the PW element of IDRConf in MainForm_Load; stays unset
		/// when no PW text is configured.
		/// </summary>
		public string password;
		/// <summary>
		/// Base64 text of the encrypted password as read from IDRConf; empty means no password
		/// check at startup.
		/// </summary>
		public string criptPassword;
		/// <summary>
		/// Password passed to onOpen and onSave. It is reset to empty before each open and before a
		/// Save As without a BinPath, and it is set from the batch prompt in ConvertFiles.
		/// </summary>
		public string zipPassword;
		private BindingList<TemplateListDataSource> dataSource = new BindingList<TemplateListDataSource>(); // a BindingList: under Mono the list box kept a closed page's position of a List (index out of range)
		/// <summary>
		/// True only while a convert menu handler runs ConvertFiles. It silences the related-file
		/// notices in SaveCurrentToFile and makes isAlreadyExist follow overwriteFiles instead of
		/// asking.
		/// </summary>
		private bool convertProcess = false;
		/// <summary>
		/// Overwrite choice from the check box of the batch device-group dialog; isAlreadyExist
		/// reads it only while convertProcess is true.
		/// </summary>
		private bool overwriteFiles = false;
		/// <summary>
		/// Named mutex held for the life of the window in ID Register mode. It is null when another
		/// process already owns the name, and MainForm_Load then closes the window.
		/// </summary>
		System.Threading.Mutex mutex;
		/// <summary>
		/// Closed when a conversion ends or an open error is shown in a batch, and shown again
		/// after such an error once the batch device group is chosen.
		/// </summary>
		ProgressBar pb = new ProgressBar();
		private string AddressBook = "AddressBook";
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem templateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openTemplateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem saveTemplateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveTemplateAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem closeTemplateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ContextMenuStrip tabContexMenu;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.Panel pnlTemplate;
		private System.Windows.Forms.ListBox lbxTemplateList;
		private System.Windows.Forms.ToolStripMenuItem importTemplateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem createNewTemToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem elementalConvertToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setupToolConvertToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuBasic;
		#endregion
		
		#region Private Constructor
		private MainForm()
		{
			// Designer resources are looked up by CurrentUICulture, so copying CurrentCulture
			// before InitializeComponent makes the localized layout follow the regional format
			// setting rather than the display language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			
			//Designer components initialization
			InitializeComponent();
			
			//Setup Tool/ID Register/Not Use !ID Checker!
			if (IsSetupTool()) {
				// Setup Tool mode is tested first, so when both configuration files exist this
				// branch is taken and no mutex is created.
				this.convertToolStripMenuBasic.Visible = false;
				//Set "Open File" file filter	
				openFileDialog.Filter = LocalizeManager.GetLocalized("SetupToolCompositeCopierFileFilter");
			} 
			else if (IsID_Register()) {
				// In ID Register mode the convert submenu is hidden and only the basic convert
				// item remains; ConvertFiles sends that item to Convert_IDRegister.
				this.convertToolStripMenuItem.Visible = false;
				//Set "Open File" file filter	
				mutex = new System.Threading.Mutex(false, "IDRegister");
				// WaitOne with a zero timeout only tries to take the mutex. If another process
				// owns the name IDRegister it returns false at once, the handle is closed and
				// mutex is left null for MainForm_Load.
				if(mutex.WaitOne(0, false) == false) { mutex.Close(); mutex = null; }
				openFileDialog.Filter = LocalizeManager.GetLocalized("IDRegisterCompositeCopierFileFilter");	
				// Import is not offered in ID Register mode, and neither is the separator above
				// it.
				importTemplateToolStripMenuItem.Visible = toolStripSeparator2.Visible = false;
			}
			else {
				//Set "Open File" file filter	
				openFileDialog.Filter = LocalizeManager.GetLocalized("MsMultiSetCompositeCopierFileFilter");
			}
			
			//Set list box properties
			lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
			// These names make each entry show its Header and expose its Control page as the
			// value.
			lbxTemplateList.ValueMember   = TemplateListDataSource.ValueMember;
		}		
		#endregion
		#region Public Overloads / Properties / Functions
		/// <summary>
		/// Gets singleton instance of MainForm
		/// </summary>
		public static MainForm Instance
		{
			get 
			{ 
				// Created on first access and reused afterwards. The constructor builds WinForms
				// controls, so the first access belongs on the UI thread.
				if (instance == null)
					instance = new MainForm();
				return instance;
			}
		}		
		#endregion
		#region Menu Items Events
		
		/// <summary>
		/// Creates new removal template
		/// </summary>
		void createNewTemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CreateNewSettingTemplate();
		}
		
		/// <summary>
		/// Opens the existing template file
		/// </summary>
		void openTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenTemlateFile();
		}
		
		void convertToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
				
		/// <summary>
		/// Closes current page
		/// </summary>
		void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseCurrentPage();		
		}
				
		/// <summary>
		/// Closes current page
		/// </summary>
		void closeTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseCurrentPage();		
		}
		
		/// <summary>
		/// Closes all pages
		/// </summary>
		void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseAllTemplates();
		}
	
		/// <summary>
		/// Exits from application
		/// </summary>
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, where modified pages are offered for saving and the close
			// can still be cancelled.
			this.Close();		
		}	    
		
		/// <summary>
		/// Launches help from current removal form
		/// </summary>
		void helpToolStripMenuItem_Click(object sender, EventArgs e)
		{			
			// A new, never shown Form serves only as the owner of the help window, which opens at
			// the help file's table of contents.
			Help.ShowHelp(new Form(), Utilites.HelpFilePath, HelpNavigator.TableOfContents);
		}
		
		/// <summary>
		/// Save template
		/// </summary>
		void saveTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveCurrentToCurrentFile();
		}
		
		/// <summary>
		/// Save as template to new folder
		/// </summary>
		void saveTemplateAsToolStripMenuItem_Click(object sender, EventArgs e)
		{		
			// In Setup Tool mode this asks for a folder, in ID Register mode for a file name; in
			// any other mode nothing happens.
			SaveCurrentToFile();
		}
		#endregion
		#region Form Overloads
		/// <summary>
		/// On form load
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
		{

			//Password input
			if (IsID_Register()) {
				// mutex is null when the constructor could not take it, meaning another instance
				// is running, so this window closes before reading any configuration.
				if (mutex == null) { this.Close(); return; }
                    
                    XmlTextReader reader = null;
					
					// IDRConf is the same file whose presence selects ID Register mode; here it is
					// also read as XML for a PW element.
					string confFilePath = AppDomain.CurrentDomain.BaseDirectory + "IDRConf";
					reader = new XmlTextReader(confFilePath);
					// With XmlResolver cleared, the reader resolves no external entities or DTDs
					// referenced by the file.
					reader.XmlResolver = null;
	                criptPassword = "";
	                	// Reading XML file
						while(reader.Read()) 
						{                     
					  		// Every element is visited in document order, so if several PW
					  		// elements exist the last one's text wins; with none, criptPassword
					  		// stays empty.
					  		if(reader.NodeType == XmlNodeType.Element) 
							{        
						    	switch(reader.LocalName) 
								{          
						    		case "PW":              
						        		criptPassword = reader.ReadString();
						        		break;          
						    	}      
							}    
						}
					  	reader.Close();
						
	                // An empty PW means no password protection: nothing is decrypted and no dialog
	                // is shown.
	                if (criptPassword != "")
	                {						
	                    //復号アルゴリズムのインスタンスを作成
	                    RijndaelManaged rijndael = new RijndaelManaged();
	
	                    //keyとIVをキーワードから作る
	                    byte[] key, iv;
	                    // GenerateKeyFromPassword runs Rfc2898DeriveBytes (PBKDF2) with a built-in
	                    // salt and 1000 iterations. The key is the first KeySize/8 bytes of the
	                    // output and the IV the next BlockSize/8 bytes; with the RijndaelManaged
	                    // defaults of 256 and 128 bits that is 32 bytes, then 16.
	                    GenerateKeyFromPassword("KEY_PASSWORD_PLACEHOLDER", rijndael.KeySize, out key, rijndael.BlockSize, out iv);
	                    rijndael.Key = key;
	                    rijndael.IV = iv;

	                    //文字列をBase64形式の文字列からバイト型配列に変換
	                    byte[] enSrc = System.Convert.FromBase64String(criptPassword);
						//復号用ICryptoTransformの作成
	                    System.Security.Cryptography.ICryptoTransform decryptor = rijndael.CreateDecryptor();
	                    //共通鍵暗号変換
	                    byte[] resultBytes =  decryptor.TransformFinalBlock(enSrc, 0, enSrc.Length);
	                    //ICryptoTransformの終了
	                    decryptor.Dispose();
	                    
	                    //バイト型配列を文字列に変換
	                    password = System.Text.Encoding.UTF8.GetString(resultBytes);
	                    
	                    // PasswordDlg receives the decrypted text. Only a Cancel result closes the
	                    // main window; any other result lets startup continue.
	                    if(password != "")
	                    {
                        	//パスワード入力
                        	PasswordDlg passwordDlg = new PasswordDlg(password);
	                        if(passwordDlg.ShowDialog() == DialogResult.Cancel) this.Close();
	                    }
	                }

			}
		
			// Sets the window title and the menu visibility for the running mode before the user
			// can interact.
			UpdateControls();
		}
		
		/// <summary>
		/// 指定したパスワードから共通キーとIVを生成します
		/// </summary>
		/// <param name="password">基になるパスワード</param>
		/// <param name="keySize">共通キーのサイズ(ビット)</param>
		/// <param name="key">生成された共通キー</param>
		/// <param name="blockSize">IVのサイズ(ビット)</param>
		/// <param name="iv">生成されたIV</param>
		internal static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
		{
		    //Salt
		    byte[] salt = System.Text.Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
		
		    //パスワードからキーを作る
		    Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
		
		    //反復処理回数
		    deriveBytes.IterationCount = 1000;
		
		    //共通キー (サイズをバイト単位で指定)
		    key = deriveBytes.GetBytes(keySize / 8);
		
		    //IV (サイズをバイト単位で指定)
		    iv = deriveBytes.GetBytes(blockSize / 8);
		}

		
		/// <summary>
		/// On form closing
		/// </summary>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{			
			// CloseAllTemplates asks about each modified page. A Cancel on any of them keeps the
			// window open and leaves the remaining pages in the list.
			DialogResult result = CloseAllTemplates();
			if (result == DialogResult.Cancel)
			{
				e.Cancel = true;
			}
			else
			{
				// The mutex is released only when the close goes ahead, so a cancelled close keeps
				// this instance as its owner.
				if(IsID_Register() && mutex != null) mutex.ReleaseMutex();
			}
		}
		#endregion
		#region lbxTemplateList Events Handlers

		/// <summary>
		/// Occurs when list box selected index changes
		/// </summary>
		void lbxTemplateList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clear only detaches the previous page from the panel and does not dispose it; its
			// entry in dataSource still holds it until CloseCurrentPage disposes it.
			this.pnlTemplate.Controls.Clear();
			
			MainTemplateInformation control = GetCurrentInfoControl();
			// A null control means nothing is selected, as after the last page was removed. The
			// panel then stays empty and this handler skips UpdateControls.
			if (control == null)
				return;
				
			// The page is sized to the panel each time it is shown.
			control.Size = this.pnlTemplate.Size;
			this.pnlTemplate.Controls.Add(control);
			
			UpdateControls();
		}
		
		/// <summary>
		/// Occurs when list box datasource changes
		/// </summary>
		void lbxTemplateList_DataSourceChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// On refresh datasource
		/// </summary>
		/// <param name="sender">datasource</param>
		/// <param name="e">Event arguments</param>
		void RefreshDataSource(object sender, EventArgs e)
		{
			// The selection is saved first because assigning null to DataSource clears it, along
			// with DisplayMember and ValueMember, which are set again below.
			object selectedItem = this.lbxTemplateList.SelectedItem;
			this.lbxTemplateList.DataSource = null;
			this.lbxTemplateList.DataSource = this.dataSource;
			this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
			this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
			this.lbxTemplateList.SelectedItem = selectedItem;
			
			this.Invalidate();
			this.Update();
			// DoEvents handles the pending repaint now rather than after the current handler
			// returns.
			Application.DoEvents();
		}
		#endregion
		#region File Save Dialog on file ok event
	
		void saveFileDialog_FileOk(object sender, CancelEventArgs e)
		{
			SaveFileDialog objSaveFileDlg = (SaveFileDialog)sender;
			string selectedFilePath = Path.GetExtension(objSaveFileDlg.FileName);

			string fileExtension = objSaveFileDlg.Filter;
			int lastIndex = fileExtension.LastIndexOf(".");
			string Extension = fileExtension.Substring(lastIndex, fileExtension.Length - lastIndex);			
		}
		#endregion
	
		#region File Actions
		/// <summary>
		/// Opens a removal control to edit data for removal template file
		/// </summary>
		public void importTemplateFile(
			IMultiSetCopier copier, 
			string filename, 
			string deviceGroup, 
			string selectedModelName)
		{
			// Builds a page for one given copier and marks it as unsaved with a trailing asterisk.
			// The copier list goes in the fifth constructor argument with null in the first, the
			// opposite of the open paths, and no binary path is given.
			List<IMultiSetCopier> copiers = new List<IMultiSetCopier>();
			copiers.Add(copier);

			TemplateListDataSource source = new TemplateListDataSource();
			source.Header = LocalizeManager.GetLocalized("Newly Imported") + "*";
			source.RefreshHandler = new EventHandler(RefreshDataSource);
			
			MainTemplateInformation infoControl =
				new MainTemplateInformation(
					null, 
					filename, 
					deviceGroup, 
					selectedModelName,
					copiers,
					source,"","");
			source.Control = infoControl;

			dataSource.Add(source);
	        // Rebinding through null makes the list box rebuild its items from dataSource.
	        // DisplayMember and ValueMember must be set again afterwards because the null
	        // assignment clears them.
	        this.lbxTemplateList.DataSource = null;
	        this.lbxTemplateList.DataSource = this.dataSource;
			this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
			this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
			// Selecting the new entry raises SelectedIndexChanged, which places its page in the
			// panel.
			this.lbxTemplateList.SelectedItem = source;
			
			infoControl.Size = this.pnlTemplate.Size;
			UpdateControls();
		}
		
		/// <summary>
		/// Opens file
		/// </summary>
		void OpenTemlateFile()
		{
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: OpenTemlateFile called");
			if (openFileDialog.ShowDialog() != DialogResult.OK)
				return;
			//Verifica se arquivo selecionado é ID-Register e SetupTool
			if(openFileDialog.FileName.Contains(".ICR") && IsSetupTool()) {
				// The test is a case-sensitive substring match on the whole path, so any path
				// containing .ICR is refused in Setup Tool mode.
				MessageBox.Show(
					this, string.Format(LocalizeManager.GetLocalized("binFileIsInvalid")),
					this.Text,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Warning);
					return;	
			}
			//Chama funcao de conversao Bin -> XML
			binFileName = openFileDialog.FileName;	
			string convTempRetVal = "";
			// The shared FileInfomation instance is reset with setDefautVale before the controller
			// runs; the XML path is read back from the same instance afterwards.
			FileInfomation.getInstance().setDefautVale();
				if(IsID_Register()) {
					try
					{
										
										// zipPassword starts empty and is replaced only when the
										// file's machine code is in ModelsWithPassword and the
										// user confirms the prompt.
										zipPassword = "";
									    // ZipComProperty Class File Checker   
									    if(IsModelWithPassword(binFileName)) {
									    	FileFormatAndPasswordChecker(binFileName, zipPassword);
									   		DialogResult inputResult = ShowInputDialog(ref zipPassword);

											// The typed password is checked by a trial deserialize
											// of the file. OK with a failed check shows an error
											// and stops; Cancel stops without a message.
											if (inputResult == DialogResult.OK)
										    {
										   		 if(FileFormatAndPasswordChecker(binFileName, zipPassword) == false)
										 	    {		
												MessageBox.Show(
													this, string.Format(LocalizeManager.GetLocalized("incorrect_password")),
													LocalizeManager.GetLocalized("error_dialog_title"),
													MessageBoxButtons.OK, 
													MessageBoxIcon.Hand);
													return;
										    	}
										    }
											else
												return;
									    }
												// The controller chosen for this file converts it
												// with onOpen; the XMLTempFilePath in FileInfomation
												// is then taken as the XML that both this.fileName
												// and convTempRetVal point to.
												InportExportDataController.IDRegisterInterface IDRegController = InportExportDataController.IDRegisterManager.GetController(binFileName);
												IDRegController.onOpen(binFileName,zipPassword);	
												//Recupera o XML Temp da funcao
		                                        this.fileName = convTempRetVal = FileInfomation.getInstance().XMLTempFilePath;
				   							
						}
						catch (Exception ex)
						{
							// Exceptions carry a localization key in Message, such as
							// binFileIsInvalid from FileFormatAndPasswordChecker; an empty message
							// falls back to can_not_read_data_from_file.
							if (ex.Message != "")
								MessageBox.Show(
									this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
							else
								MessageBox.Show(
									this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
										this.Text,
										MessageBoxButtons.OK, 
										MessageBoxIcon.Warning);
							return;
						}
			}else if(IsSetupTool()) {
						try
					{
									
										zipPassword = "";
									    // ZipComProperty Class File Checker   
									    if(IsModelWithPassword(binFileName)) {
									    	FileFormatAndPasswordChecker(binFileName, zipPassword);
									   		DialogResult inputResult = ShowInputDialog(ref zipPassword);
											if (inputResult == DialogResult.OK)
										    {
										   		 if(FileFormatAndPasswordChecker(binFileName, zipPassword) == false)
										   		 {
										   		 logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Incorrect password");	
												MessageBox.Show(
													this, string.Format(LocalizeManager.GetLocalized("incorrect_password")),
													LocalizeManager.GetLocalized("error_dialog_title"),
													MessageBoxButtons.OK, 
													MessageBoxIcon.Hand);
													return;
										    	}
										    }
											else
												return;
									    }

												InportExportDataController.SetupTool2Interface ICRController = InportExportDataController.SetupTool2Manager.GetController(binFileName);
												ICRController.onOpen(binFileName,zipPassword);	
												//Recupera o XML Temp da funcao
		                                        this.fileName = convTempRetVal = FileInfomation.getInstance().XMLTempFilePath;
				   							
						}
						catch (Exception ex)
						{	string MessageReturn = null;					
							// For file_missing the expected companion files are appended: the
							// address set when the file name contains AD, the two account files
							// when it contains AC (AD is tested first), and nothing extra
							// otherwise.
							if (ex.Message == "file_missing") {
								MessageReturn = string.Format(LocalizeManager.GetLocalized(ex.Message));
								if(Path.GetFileName(binFileName).Contains("AD"))
								{
									MessageReturn = MessageReturn + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AddressBook")) + "[xxx_AD1_S1, xxx_AD2_S1, xxx_OT_S1] )";
								}
								else if(Path.GetFileName(binFileName).Contains("AC"))
								{
									MessageReturn = MessageReturn + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ], " + string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ] )" ;
								}
								MessageBox.Show(
									this, MessageReturn,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
							}
							else if (ex.Message != "")
								MessageBox.Show(
									this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
							else
								MessageBox.Show(
									this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
										this.Text,
										MessageBoxButtons.OK, 
										MessageBoxIcon.Warning);
							return;
						}
			}
			else
				return;
			
			//Verifica se o arquivo já nao esta aberto
			foreach (TemplateListDataSource source in dataSource)
			{
				// Match on the exact, case-sensitive BinPath string; a match selects the existing
				// entry instead of adding a second page for the same file.
				if (source.Control.BinPath == binFileName)
				{
					logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: File already oppened: {0}", this.fileName);
					MessageBox.Show(
						String.Format(LocalizeManager.GetLocalized("fileIsOpen"), Path.GetFileName(binFileName)),
						this.Text,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
					this.lbxTemplateList.SelectedItem = source;
					return;
				}
			}

			

			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: OpenTemlateFile: Get multiset feature.");
			// The copier type comes from the temporary XML; a null result is reported as an
			// invalid XML file and nothing is added.
			IMultiSetCopier copier = CoperUtilites.GetTemplateType(this.fileName);

			if (copier == null)
			{
				logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: File is not multi-set: {0}", this.fileName);
				MessageBox.Show(
	            	LocalizeManager.GetLocalized("xmlFileIsInvalid"),
	            	this.Text,
	            	MessageBoxButtons.OK, 
	            	MessageBoxIcon.Hand);
			}
			else
			{
				logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: feature: {0}",copier.ToString());
				Cursor.Current = Cursors.WaitCursor;
				// The wait cursor covers only the dialog's construction, not the time it is shown.
				SelectDeviceGroupDlg dlg = new SelectDeviceGroupDlg(copier);
				Cursor.Current = Cursors.Default;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: SelectedModelName: {0}", dlg.SelectedModelName);
					// The chosen model is set on the copier before the source XML is loaded. A
					// SourceCommunicationException is only logged, and the open ends without a
					// message to the user.
					copier.SetDestinationType(dlg.SelectedModelName);
					try
					{
						copier.SetSourceFile(this.fileName);
					}
					catch (SourceCommunicationException ex)
					{
						logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: Exception.Message: {0}", ex.Message);
						logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: Exception.StackTrace: {0}", ex.StackTrace);
						return;
					}					
					List<IMultiSetCopier> copiers = new List<IMultiSetCopier>();
					copiers.Add(copier);
	
					TemplateListDataSource source = new TemplateListDataSource();
					// Header starts as the file name. Outside ID Register mode it is replaced
					// below by the parent folder's name, so D:\sets\siteA\file is listed as siteA.
					source.Header = Path.GetFileName(binFileName);
					source.RefreshHandler = new EventHandler(RefreshDataSource);
	
					// Arguments in order: copiers, temporary XML, device group, model, supported
					// features, the list entry, the temporary XML again, and the binary file path.
					MainTemplateInformation infoControl =
						new MainTemplateInformation(
							copiers, 
							this.fileName, 
							dlg.SelectedDeviceGroup, 
							dlg.SelectedModelName,
							dlg.SupportedFeatureList,
							source,
							convTempRetVal,
							binFileName);
					source.Control = infoControl;
					if(!IsID_Register()) source.Header = Directory.GetParent(binFileName).Name;
					
					dataSource.Add(source);
		            this.lbxTemplateList.DataSource = null;
		            this.lbxTemplateList.DataSource = this.dataSource;
					this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
					this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
					this.lbxTemplateList.SelectedItem = source;
					
					infoControl.Size = this.pnlTemplate.Size;
					UpdateControls();					
				}
				logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: OpenTemlateFile finished.");
			}
		}
		/// <summary>
		/// Shows a small modal password box filled with input and writes the typed text back into
		/// input, whatever button closed it; the caller acts on the returned DialogResult.
		/// </summary>
		private DialogResult ShowInputDialog(ref string input)
        {
            // Client area 200 by 70. The text box spans 190 pixels at (5, 5); OK sits at x = 200 -
            // 80 - 80 = 40 and Cancel at x = 120, both at y = 39.
            System.Drawing.Size size = new System.Drawing.Size(200, 70);
            Form inputBox = new Form();
                    
                    inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                    
                    inputBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
           		    inputBox.MinimizeBox = false;
                    inputBox.MaximizeBox = false;
                    inputBox.ShowInTaskbar = false;
                            
     		        inputBox.ClientSize = size;
                    inputBox.Text =LocalizeManager.GetLocalized("password_dialog_title");
                            
                    System.Windows.Forms.TextBox textBox = new TextBox();
                    textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
                    textBox.Location = new System.Drawing.Point(5, 5);
                    textBox.Text = input;
		            // PasswordChar masks the typed characters with asterisks.
		            textBox.PasswordChar = '*';
                    inputBox.Controls.Add(textBox);

                    Button okButton = new Button();
                    okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
                    okButton.Name = "okButton";
                    okButton.Size = new System.Drawing.Size(75, 23);
                    okButton.Text = LocalizeManager.GetLocalized("ok_btn");
                    okButton.Location = new System.Drawing.Point(size.Width - 80-80, 39);
                    inputBox.Controls.Add(okButton);

                    Button cancelButton = new Button();
                    cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    cancelButton.Name = "cancelButton";
                    cancelButton.Size = new System.Drawing.Size(75, 23);
                    cancelButton.Text = LocalizeManager.GetLocalized("cancel_btn");
                    cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
                    inputBox.Controls.Add(cancelButton);

                    // AcceptButton and CancelButton let Enter and Escape end the box as OK and
                    // Cancel; clicking either button ends ShowDialog with its DialogResult.
                    inputBox.AcceptButton = okButton;
                    inputBox.CancelButton = cancelButton;

                    DialogResult result = inputBox.ShowDialog();
                    // Read after ShowDialog returns. A modal form is hidden, not disposed, at this
                    // point, so the text box still holds the typed value.
                    input = textBox.Text;
                    return result;
        }
		
		/*
		 * Return为true，表示文件正确
		 * */
		private bool FileFormatAndPasswordChecker(string U917FilePath, string zipPassword){
                    //以下はHeader情報Analyze
                    ObjectConverter.HeaderAnalyzer headerAnalyzer = new ObjectConverter.HeaderAnalyzer();
                    ObjectConverter.HeaderInfo headerInfo = new ObjectConverter.HeaderInfo();
                     
                     ObjectConverter.CONVERT_RESULT processResult;
                    // Returns true only when the trial deserialize for the file's type reports
                    // SUCCESS with the given password. An unreadable header or an unlisted file
                    // type throws Exception("binFileIsInvalid"), and callers show that message
                    // key.
                    ObjectConverter.ANALYZE_RESULT retVal = headerAnalyzer.analyze(U917FilePath, ref headerInfo);
                    
                    if(retVal == ObjectConverter.ANALYZE_RESULT.ANALYZE_RESULT_OK){
                        // The file type from the header chooses which ObjectConverter class does
                        // the trial deserialize.
                        switch(headerInfo.file_type){
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING:
                                {
                                    ObjectConverter.JobAccount.AccountConfiguration ac = new ObjectConverter.JobAccount.AccountConfiguration();
                                    processResult = ac.deserialize(U917FilePath,ref headerInfo, zipPassword, true);
                                    return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                                }
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_JOB_ACCOUNTING_LIST:
                                {
                                    ObjectConverter.JobAccount.AccountInformation ai= new ObjectConverter.JobAccount.AccountInformation();
                                    processResult = ai.deserialize(U917FilePath,ref headerInfo, zipPassword, true);
                                    return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                                }

                            case ObjectConverter.FILE_TYPE.FILE_TYPE_ABD_IND:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_ABD_GRP:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_ABD_OTHER:
                                {
                                	ObjectConverter.AddressBook.PersonalAddress pa= new ObjectConverter.AddressBook.PersonalAddress ();
                                    // For the address book types the trial reads IEP_AD_S1 in the
                                    // same folder, not the chosen file, so C:\in\X_AD2_S1 is
                                    // checked through C:\in\IEP_AD_S1.
                                    processResult = pa.deserialize(getFilePath(U917FilePath,"IEP_AD_S1"),ref headerInfo, zipPassword, true);
                                    return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                                }
                                
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_USER_COUNT:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_USER: 
                                {
                                	// In Setup Tool mode the user set is checked through IEP_UA_S1
                                	// and then IEP_UA_S8 of the same folder; a PASSWORD_ERROR on
                                	// the first ends the check with false.
                                	if(IsSetupTool())
                                	{
										ObjectConverter.User.UserInformation userInformation = new ObjectConverter.User.UserInformation();
	                                    processResult = userInformation.deserialize(getFilePath(U917FilePath,"IEP_UA_S1"), ref headerInfo, zipPassword, true);
	                                    if(processResult == ObjectConverter.CONVERT_RESULT.PASSWORD_ERROR) return false;
	                                    
	                                    ObjectConverter.User.SimpleLoginInformation _simpleLogin = new ObjectConverter.User.SimpleLoginInformation();
	                                    // HeaderInfo is passed by ref and filled by each
	                                    // deserialize, so a new one is created before each further
	                                    // file.
	                                    headerInfo = new ObjectConverter.HeaderInfo();
	                                    processResult = _simpleLogin.deserialize(getFilePath(U917FilePath,"IEP_UA_S8"), ref headerInfo, zipPassword, true);
	                                    
	                                    // IEP_UA_S8 is optional: a missing or incompatible file
	                                    // counts as success. Apart from a password error on the
	                                    // first file, the return value comes from this second
	                                    // file.
	                                    if(processResult == ObjectConverter.CONVERT_RESULT.FILE_NON_EXISTENCE || processResult == ObjectConverter.CONVERT_RESULT.INCAMPATIBLE) 
	                                    processResult = ObjectConverter.CONVERT_RESULT.SUCCESS;
                                	}
                                	else
                                	{
	                                    // Outside Setup Tool mode the chosen file itself is
	                                    // deserialized.
	                                    ObjectConverter.User.UserInformation userInformation = new ObjectConverter.User.UserInformation();
	                                    processResult = userInformation.deserialize(U917FilePath,ref headerInfo, zipPassword, true);
                                	}
         	                        return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                                }
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_USER_AUTH_SETTING:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_AUTH_NETWORK_SETTING:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_GROUP_AUTH_SETTING:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_INDIVISUAL_AUTH_SETTING:
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_SIMPLE_LOGIN_AUTH_SETTING:
                            {
                                ObjectConverter.User.AuthenticationAuthorizationConfiguration.UserAuthentication ua = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.UserAuthentication();
                                processResult = ua.deserialize(getFilePath(U917FilePath,"IEP_UA_S2"), ref headerInfo, zipPassword, true);
                                
                                ObjectConverter.User.AuthenticationAuthorizationConfiguration.SimpleLogin sl = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.SimpleLogin();
                                headerInfo = new ObjectConverter.HeaderInfo();
                                processResult = sl.deserialize(getFilePath(U917FilePath,"IEP_UA_S5"), ref headerInfo, zipPassword, true);
                                
                                ObjectConverter.User.AuthenticationAuthorizationConfiguration.NetworkUserProperty ns = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.NetworkUserProperty();
                                headerInfo = new ObjectConverter.HeaderInfo();
                                processResult = ns.deserialize(getFilePath(U917FilePath,"IEP_UA_S3"), ref headerInfo, zipPassword, true);
                                
                                ObjectConverter.User.AuthenticationAuthorizationConfiguration.GroupAuthorization ga= new ObjectConverter.User.AuthenticationAuthorizationConfiguration.GroupAuthorization();
                                headerInfo = new ObjectConverter.HeaderInfo();
                                processResult = ga.deserialize(getFilePath(U917FilePath,"IEP_UA_S4"), ref headerInfo, zipPassword, true);
                                
                                ObjectConverter.User.AuthenticationAuthorizationConfiguration.EachFunctionLogin ef = new ObjectConverter.User.AuthenticationAuthorizationConfiguration.EachFunctionLogin();
                                headerInfo = new ObjectConverter.HeaderInfo();
                                processResult = ef.deserialize(getFilePath(U917FilePath,"IEP_UA_S6"), ref headerInfo, zipPassword, true);
                                return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                            }
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_USER_AUTH_GROUP:
                            {
                                    ObjectConverter.User.GroupAuthorizationInformation gi = new ObjectConverter.User.GroupAuthorizationInformation();
                                    processResult = gi.deserialize(U917FilePath, ref headerInfo, zipPassword, true);
                                    return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                            }
                            case ObjectConverter.FILE_TYPE.FILE_TYPE_FAX_CONFIGURATION:
                                {                                    
                                    ObjectConverter.FaxSetting.FaxConfiguration fc = new ObjectConverter.FaxSetting.FaxConfiguration();
                                    processResult = fc.deserialize(U917FilePath, ref headerInfo,zipPassword, true);
                                    return processResult == ObjectConverter.CONVERT_RESULT.SUCCESS ? true : false;
                                }
                            // File types without a case here are rejected the same way as an
                            // unreadable header.
                            default:
                                throw new Exception("binFileIsInvalid");
                        }
                    }else{
                        throw new Exception("binFileIsInvalid");
                    }
		}
		/// <summary>
		/// Swaps the file name in U917FilePath for targetFileName, joined with a backslash:
		/// C:\in\2GR_UA1_S1 with IEP_UA_S8 gives C:\in\IEP_UA_S8.
		/// </summary>
		private string getFilePath(string U917FilePath, string targetFileName){
			string retVal="";
			retVal = System.IO.Path.GetDirectoryName(U917FilePath) + "\\" + targetFileName;
			return retVal;
		}
		
		/// <summary>
		/// Single-file conversion for ID Register mode. It opens one file the way OpenTemlateFile
		/// does, asks at once for a target file, saves to it and removes the page again, so nothing
		/// stays in the list.
		/// </summary>
		private void Convert_IDRegister()
		{
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: Convert_IDRegister called");
			if (openFileDialog.ShowDialog() != DialogResult.OK)
				return;
			
			//Chama funcao de conversao Bin -> XML
			binFileName = openFileDialog.FileName;	
			string convTempRetVal = "";
			FileInfomation.getInstance().setDefautVale();
				try
				{
					// The password entered here is used only to open the file; zipPassword is set
					// to empty before the save below.
					string adminPassword = "";
										// ZipComProperty Class File Checker   
									    if(IsModelWithPassword(binFileName)) {
									   		DialogResult inputResult = ShowInputDialog(ref adminPassword);
											
											if (inputResult == DialogResult.OK)
										    {
										   		 if(FileFormatAndPasswordChecker(binFileName, adminPassword) == false)
										   		 {
										   		 logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Incorrect password");	
												MessageBox.Show(
													this, string.Format(LocalizeManager.GetLocalized("incorrect_password")),
													LocalizeManager.GetLocalized("error_dialog_title"),
													MessageBoxButtons.OK, 
													MessageBoxIcon.Hand);
													return;
										    	}
										   }
										   else
										   	return;
									    }
					InportExportDataController.IDRegisterInterface IDRegController = InportExportDataController.IDRegisterManager.GetController(binFileName);
					IDRegController.onOpen(binFileName, adminPassword);	
					//Recupera o XML Temp da funcao
                    this.fileName = convTempRetVal = FileInfomation.getInstance().XMLTempFilePath;
						
				}
				catch (Exception ex)
				{
					if (ex.Message != "")
						MessageBox.Show(
							this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
							this.Text,
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
					else
						MessageBox.Show(
							this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
								this.Text,
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
					return;
				}

				//Verifica se o arquivo já nao esta aberto
			foreach (TemplateListDataSource source in dataSource)
			{
				if (source.Control.BinPath == binFileName)
				{
					logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: File already oppened: {0}", this.fileName);
					MessageBox.Show(
						String.Format(LocalizeManager.GetLocalized("fileIsOpen"), Path.GetFileName(binFileName)),
						this.Text,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
					this.lbxTemplateList.SelectedItem = source;
					return;
				}
			}

			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: Convert_IDRegister: Get multiset feature.");
			IMultiSetCopier copier = CoperUtilites.GetTemplateType(this.fileName);

			if (copier == null)
			{
				logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: File is not multi-set: {0}", this.fileName);
				MessageBox.Show(
	            	LocalizeManager.GetLocalized("xmlFileIsInvalid"),
	            	this.Text,
	            	MessageBoxButtons.OK, 
	            	MessageBoxIcon.Hand);
			}
			else
			{
				logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: feature: {0}",copier.ToString());
				Cursor.Current = Cursors.WaitCursor;
				SelectDeviceGroupDlg dlg = new SelectDeviceGroupDlg(copier);
				Cursor.Current = Cursors.Default;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: SelectedModelName: {0}", dlg.SelectedModelName);
					copier.SetDestinationType(dlg.SelectedModelName);
					try
					{
						copier.SetSourceFile(this.fileName);
					}
					catch (SourceCommunicationException ex)
					{
						logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: Exception.Message: {0}", ex.Message);
						logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Convert_IDRegister: Exception.StackTrace: {0}", ex.StackTrace);
						return;
					}					
					List<IMultiSetCopier> copiers = new List<IMultiSetCopier>();
					copiers.Add(copier);
	
					TemplateListDataSource source = new TemplateListDataSource();
					source.Header = Path.GetFileName(binFileName);
					source.RefreshHandler = new EventHandler(RefreshDataSource);
	
					MainTemplateInformation infoControl =
						new MainTemplateInformation(
							copiers, 
							this.fileName, 
							dlg.SelectedDeviceGroup, 
							dlg.SelectedModelName,
							dlg.SupportedFeatureList,
							source,
							convTempRetVal,
							binFileName);
					source.Control = infoControl;
					// ConvertFiles, the only caller, runs this only in ID Register mode, so the
					// header keeps the file name.
					if(!IsID_Register()) source.Header = Directory.GetParent(binFileName).Name;
					
					dataSource.Add(source);
		            this.lbxTemplateList.DataSource = null;
		            this.lbxTemplateList.DataSource = this.dataSource;
					this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
					this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
					this.lbxTemplateList.SelectedItem = source;
					
					infoControl.Size = this.pnlTemplate.Size;
					UpdateControls();					
				}
				else
				{
					// Cancelling the device-group dialog ends the conversion with nothing added to
					// the list.
					return;
				}
				
				//Save File
				zipPassword = "";
			    // The save uses the ID Register file filter. SaveCurrentToFile makes the chosen
			    // file the page's BinPath.
			    saveFileDialog.Filter = LocalizeManager.GetLocalized("IDRegisterCompositeCopierFileFilter");	
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
					SaveCurrentToFile(saveFileDialog.FileName, false);
				else
				{
					// Cancelling the save still takes the converted page out of the list.
					RemoveTemplate();
					return;
				}

				// RemoveTemplate drops the selected entry, which is the page just added, since
				// adding it selected it.
				RemoveTemplate();	
				pb.form_Close();
				//Mensagem fim de conversão
				MessageBox.Show(
					this, string.Format(LocalizeManager.GetLocalized("completed")),
					this.Text,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);				
				logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: Convert_IDRegister finished.");
			}
		}
		
		/// <summary>
		/// Removes the selected entry and selects the first remaining one. Unlike CloseCurrentPage
		/// it neither asks about changes nor disposes the page.
		/// </summary>
		private void RemoveTemplate()
		{			//remove from datasource
			if(lbxTemplateList != null)
			{
				dataSource.Remove(lbxTemplateList.SelectedItem as TemplateListDataSource);
	            this.lbxTemplateList.DataSource = null;
	            this.lbxTemplateList.DataSource = this.dataSource;
				this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
				this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
				//move selected item
				if(lbxTemplateList.Items.Count != 0)
					lbxTemplateList.SelectedIndex = 0;
				
				UpdateControls();
			}
		}
		
		/// <summary>
		/// Closes current page
		/// </summary>
		DialogResult CloseCurrentPage()
		{
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: CloseCurrentPage called");
			// No is returned for an unmodified page, so callers see the same result as when the
			// user declines to save.
			DialogResult result = DialogResult.No;
			
			// A page must be selected, because infoControl is used without a null check.
			// UpdateControls disables the close item when the list is empty, and CloseAllTemplates
			// calls this only while something is selected.
			MainTemplateInformation infoControl = GetCurrentInfoControl();		
			if (infoControl.WasModified)
			{
				result = MessageBox.Show(this, 
				                         LocalizeManager.GetLocalized("isSaveCurrentTemplate"),
					this.Text,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Cancel leaves the page open and is passed up so that a closing window can stay
				// open.
				if (result == DialogResult.Cancel)
					return result;
				else if (result == DialogResult.Yes)
					SaveCurrentToCurrentFile();					
			}

			//remove from datasource
			dataSource.Remove(lbxTemplateList.SelectedItem as TemplateListDataSource);
			// Disposed after its entry has left dataSource, so the page cannot be shown again.
			infoControl.Dispose();
            this.lbxTemplateList.DataSource = null;
            this.lbxTemplateList.DataSource = this.dataSource;
			this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
			this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
			//move selected item
			if(lbxTemplateList.Items.Count != 0)
				lbxTemplateList.SelectedIndex = 0;
			
			// Selecting index 0 after a removal is what lets CloseAllTemplates work through every
			// entry.
			UpdateControls();								
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: CloseCurrentPage finished.");
			return result;
		}
				
		/// <summary>
		/// Closes all templates
		/// </summary>
		DialogResult CloseAllTemplates()
		{
			DialogResult result = DialogResult.No;

			// Each CloseCurrentPage selects the first remaining entry, so the loop ends when the
			// list is empty or at the first Cancel; an empty list returns No at once.
			while (lbxTemplateList.SelectedItem != null)
			{
				result = CloseCurrentPage();		
				if (result == DialogResult.Cancel)
					return result;
			}
			
			return result;
		}
		
		/// <summary>
		/// Opens removal template file
		/// </summary>
		void CreateNewSettingTemplate()
		{
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: CreateNewSettingTemplate called");
			Cursor.Current = Cursors.WaitCursor;
			
			// Without a copier the dialog lets the user pick device group, model and features for
			// a blank template.
			SelectDeviceGroupDlg dlg = new SelectDeviceGroupDlg();
			
			Cursor.Current = Cursors.Default;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// A confirmed dialog with no features selected creates nothing.
				if (dlg.SelectedFeatures.Count <= 0)
					return;

				TemplateListDataSource source = new TemplateListDataSource();
				source.Header =  LocalizeManager.GetLocalized("Newly Created") + "*";
				source.RefreshHandler = new EventHandler(RefreshDataSource);
				
				logger.DebugFormat("WELMEVIO.SetupToolUtilites.MainForm: CreateNewSettingTemplate: dlg.SelectedDeviceGroup: {0}", dlg.SelectedDeviceGroup);
				MainTemplateInformation infoControl =
					new MainTemplateInformation(
						dlg.SelectedFeatures, 
						null, 
						dlg.SelectedDeviceGroup, 
						dlg.SelectedModelName,
                        dlg.SupportedFeatureList,
						source, "","");
				source.Control = infoControl;

				dataSource.Add(source);
	            this.lbxTemplateList.DataSource = null;	            
	            this.lbxTemplateList.DataSource = this.dataSource;
				this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
				this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
				this.lbxTemplateList.SelectedItem = source;
				
				infoControl.Size = this.pnlTemplate.Size;
				// DoEvents handles pending messages, such as repainting the list and panel, before
				// ViewAndEdit is called on the new page.
				Application.DoEvents();
				UpdateControls();
				
				infoControl.ViewAndEdit();
			}
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: CreateNewSettingTemplate finished.");
		}

		/// <summary>
		/// Update controls state
		/// </summary>
		internal void UpdateControls()
		{			
			//Update MainForm Controls
			if (lbxTemplateList.Items.Count == 0)
			{
				// With no entries, close and both save items are disabled, and
				// GetCurrentInfoControl is not called because it would have nothing to return.
				closeTemplateToolStripMenuItem.Enabled = false;
				saveTemplateAsToolStripMenuItem.Enabled = false;
				saveTemplateToolStripMenuItem.Enabled = false;
			}
			else
			{
				closeTemplateToolStripMenuItem.Enabled = true;
												
				// Save and Save As are enabled only when at least one edited feature's value has
				// IsServiceInitialized set. The loop does not stop early, but the outcome is the
				// same.
				MainTemplateInformation control = GetCurrentInfoControl();
				bool isCanSave = false;
				foreach (FeatureValue item in control.EditedFeatures)
				{
					if(item.Value.IsServiceInitialized) isCanSave = true;	
				}
				//无论有没有状态更改，均可以持续保存
				 saveTemplateAsToolStripMenuItem.Enabled =
				 saveTemplateToolStripMenuItem.Enabled = isCanSave;
			}
			
            //ID Register/Setup Tool change Label
			if(IsSetupTool())
			{
				// Title and menu visibility are reset on every call, not only at startup; the
				// password item is hidden in Setup Tool mode.
				this.Text = "Setup Tool";
				toolStripSeparator2.Visible = importTemplateToolStripMenuItem.Visible = toolStripSeparator4.Visible = true;
				passwordToolStripMenuItem.Visible = false;
			}
			else if(IsID_Register())
			{
				this.Text = "ID Register";
				// Help is hidden in ID Register mode.
				helpToolStripMenuItem.Visible = false;
			}
		}
		/// <summary>
		/// Indicates running profile mode
		/// </summary>
		private bool IsSetupTool()
		{
			// Mode is decided by a file named SetupToolConf in the application base folder. The
			// check touches the file system and logs a debug line on every call, and many methods
			// call it repeatedly.
			string confFilePath = AppDomain.CurrentDomain.BaseDirectory + "SetupToolConf";
			if (File.Exists(confFilePath)) 
			{
				this.logger.Debug("<<This is Setup Tool>>");
				return true;
			}
			return false;
		}
		
		private bool IsID_Register()
		{
			// Same test for IDRConf, the file MainForm_Load also reads for the password.
			string confFilePath = AppDomain.CurrentDomain.BaseDirectory + "IDRConf";
			if (File.Exists(confFilePath)) 
			{
				this.logger.Debug("<<This is ID-Register>>");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the selected page's BinPath, or null when nothing is selected. A null or empty
		/// result sends SaveCurrentToCurrentFile to Save As.
		/// </summary>
		string GetCurrentFilePath()
		{
			string filepath = null;
			
			MainTemplateInformation control = GetCurrentInfoControl();
			if (control != null)
				filepath = control.BinPath;
				
			return filepath;
		}
		
		/// <summary>
		/// Returns current removal template control
		/// </summary>
		MainTemplateInformation GetCurrentInfoControl()
		{
			// Called off the UI thread, the lookup is marshalled with Invoke through the
			// CurrentControl delegate, because list box state belongs to the thread that created
			// it.
			if (lbxTemplateList.InvokeRequired == true)
				return (MainTemplateInformation)
					this.Invoke(new CurrentControl(GetInfoControl));
			else
				return this.GetInfoControl();
		}

		/// <summary>
		/// Gets removal template control
		/// </summary>
		MainTemplateInformation GetInfoControl()
		{
			if (lbxTemplateList.SelectedItem != null)
			{
				// The as cast yields null for any item that is not a TemplateListDataSource, and
				// then null is returned.
				TemplateListDataSource source = lbxTemplateList.SelectedItem as TemplateListDataSource;
				if (source != null)
					return source.Control;
			}
			
			return null;
		}
		
		/// <summary>
		/// The selected item is excluded by reference, so with no selection every page is returned.
		/// </summary>
		private List<MainTemplateInformation> GetAllInfoConrolsExceptCurrent()
		{
			List<MainTemplateInformation> result = new List<MainTemplateInformation>();
			
			foreach (object item in lbxTemplateList.Items)
			{
				TemplateListDataSource source = item as TemplateListDataSource;
				if (item != lbxTemplateList.SelectedItem &&
					source != null)
				{
					result.Add(source.Control);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Saves current file to the previously saved file
		/// </summary>
		void SaveCurrentToCurrentFile()
		{
			string binPath = GetCurrentFilePath();
			// A page without a BinPath goes through Save As, with zipPassword cleared first so the
			// new files get an empty password. Otherwise it is saved in place with isSaveAs false,
			// which skips the existing-file check.
			if (binPath == null || binPath == "")
			{
				zipPassword = "";
				SaveCurrentToFile();
			}
			else
				SaveCurrentToFile(binPath, false);
		}
		
		/// <summary>
		/// Saves current tab to xml file
		/// </summary>
		void SaveCurrentToFile()
		{
			//Select folder dialog to Setup Tool; File Dialog to Other Profile
			if(IsSetupTool()) {	
				openFileDialog.Filter = LocalizeManager.GetLocalized("SetupToolCompositeCopierFileFilter");
				if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {				
					// Setup Tool saves go to a folder with isSaveAs true, so existing target files
					// are checked by isAlreadyExist.
					SaveCurrentToFile(folderBrowserDialog.SelectedPath, true);
				}
			}
			else if(IsID_Register()) {			
				//Save ID-Register File from ID-Register
	            saveFileDialog.Filter = LocalizeManager.GetLocalized("IDRegisterCompositeCopierFileFilter");
				// ID Register saves go to one chosen file with isSaveAs false.
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
					SaveCurrentToFile(saveFileDialog.FileName, false);
			}
		}

		/// <summary>
		/// Saves current tab to xml file
		/// </summary>
		void SaveCurrentToFile(string folderPath, bool isSaveAs)
		{
			// Writes the selected page: the copier produces XML, FileInfomation gets model and
			// type codes, the mode's controller turns the XML into binary files, and the XML is
			// deleted. Nothing happens when no page is selected.
			MainTemplateInformation control = GetCurrentInfoControl();

			
			if (control != null)
			{
			string FileSavePathSelect = folderPath;
			// An empty or null target falls back to the folder last chosen in folderBrowserDialog.
			if(FileSavePathSelect == null || "".Equals(FileSavePathSelect)){
				FileSavePathSelect = folderBrowserDialog.SelectedPath;
			}	
				// Saving onto a path another open page uses is refused. The user is sent back to
				// the Save As dialog, which calls this method again with the new choice.
				if (IsFileOpenInOtherControl(FileSavePathSelect))
				{
					MessageBox.Show(
						String.Format(LocalizeManager.GetLocalized("fileIsOpenForSave"), Path.GetFileName(control.BinPath)),
						this.Text,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Information);
					SaveCurrentToFile();
					return;
				}

				//Set as default folder //FileSavePathSelect = Template Directory; "" = Default
				if(IsID_Register()) {	
					// In ID Register mode a given target becomes both SaveFolderPath and the
					// page's BinPath; an empty one keeps the folder of the current BinPath.
					if(folderPath != "")
					{
						FileInfomation.getInstance().SaveFolderPath = folderPath;
						GetCurrentInfoControl().BinPath = folderPath;
					}
					else
						FileInfomation.getInstance().SaveFolderPath = Path.GetDirectoryName(control.BinPath);
				}
				else
				{
						// Otherwise SaveFolderPath takes the folder of an existing file, or the
						// target itself when it is an existing folder; a path that is neither
						// leaves SaveFolderPath as it was.
						if(File.Exists(FileSavePathSelect)) FileInfomation.getInstance().SaveFolderPath = Path.GetDirectoryName(FileSavePathSelect);
				   	else if(Directory.Exists(FileSavePathSelect)) FileInfomation.getInstance().SaveFolderPath = FileSavePathSelect;
				}

					//ID Register Model/Type Sorting
					if(control.DeviceGroup.Contains("KM-5050") || control.DeviceGroup.Contains("CD 1250_DC 2250")|| control.DeviceGroup.Contains("d-Copia 500MF"))
					{
						// Device groups are matched by substring in this order, and the first
						// match sets ModelInfo and HeaderInfo. Branches that exclude a name
						// followed by " plus" leave that variant to a later branch, and one branch
						// compares with Equals rather than Contains.
						FileInfomation.getInstance().ModelInfo = 1;
						FileInfomation.getInstance().HeaderInfo = "02GRv100";
					}
					else if(control.DeviceGroup.Contains("TASKalfa 500ci") || control.DeviceGroup.Contains("CDC 1840_DCC 2840")|| control.DeviceGroup.Contains("CS 500ci"))
					{
						FileInfomation.getInstance().ModelInfo = 2;
						FileInfomation.getInstance().HeaderInfo = "02H7v103";
					}
					else if(control.DeviceGroup.Contains("FS-1028MFP") || control.DeviceGroup.Contains("CD 1028_DC 2028")|| control.DeviceGroup.Contains("d-Copia 283MF") || control.DeviceGroup.Contains("LS-1028MFP"))
					{
						FileInfomation.getInstance().ModelInfo = 3;
						FileInfomation.getInstance().HeaderInfo = "02H9v103";
					}
					else if(control.DeviceGroup.Contains("FS-1128MFP") || control.DeviceGroup.Contains("CD 1128_DC 2128")|| control.DeviceGroup.Contains("d-Copia 284MF") || control.DeviceGroup.Contains("LS-1128MFP"))
					{
						FileInfomation.getInstance().ModelInfo = 3;
						FileInfomation.getInstance().HeaderInfo = "02JNv103";
					}
					else if(control.DeviceGroup.Contains("FS-6030MFP") || control.DeviceGroup.Contains("CD 5030_DC 6030") || control.DeviceGroup.Contains("CS 306i")|| control.DeviceGroup.Contains("d-Copia 303MF") || control.DeviceGroup.Contains("ECOSYS M4028idn"))
					{
						FileInfomation.getInstance().ModelInfo = 12;
						FileInfomation.getInstance().HeaderInfo = "02K3v103";
					}
					else if(control.DeviceGroup.Contains("FS-C8500DN") || control.DeviceGroup.Contains("CLP 3550_CLP 4550"))
					{
						FileInfomation.getInstance().ModelInfo = 5;
						FileInfomation.getInstance().HeaderInfo = "02KAv103";
					}
					else if(control.DeviceGroup.Contains("TASKalfa 520i") || control.DeviceGroup.Contains("CD 1252_DC 2252") || control.DeviceGroup.Contains("CS 520i")|| control.DeviceGroup.Contains("d-Copia 5200MF"))
					{
						FileInfomation.getInstance().ModelInfo = 4;
						FileInfomation.getInstance().HeaderInfo = "02KSv103";
					}
					else if(control.DeviceGroup.Contains("FS-C2026MFP") || control.DeviceGroup.Contains("CDC 1626_DCC 2626") || control.DeviceGroup.Contains("d-Color MF2603")&& !control.DeviceGroup.Contains("d-Color MF2603 plus"))
					{
						FileInfomation.getInstance().ModelInfo = 10;
						FileInfomation.getInstance().HeaderInfo = "02KWv103";
					}
					else if(control.DeviceGroup.Contains("FS-C2126MFP") || control.DeviceGroup.Contains("CDC 1726_DCC 2726") || control.DeviceGroup.Contains("d-Color MF2604")&& !control.DeviceGroup.Contains("d-Color MF2604 plus"))
					{
						FileInfomation.getInstance().ModelInfo = 10;
						FileInfomation.getInstance().HeaderInfo = "02KXv103";
					}
					else if(control.DeviceGroup.Contains("TASKalfa 552ci") || control.DeviceGroup.Contains("CDC 1850_DCC 2850")|| control.DeviceGroup.Contains("CS 552ci"))
					{
						FileInfomation.getInstance().ModelInfo = 6;
						FileInfomation.getInstance().HeaderInfo = "02KYv103";
					}
					else if(control.DeviceGroup.Contains("FS-C8020MFP") || control.DeviceGroup.Contains("CDC 5520_DCC 6520") || control.DeviceGroup.Contains("CS 205c")|| control.DeviceGroup.Contains("d-Color MF2001")|| control.DeviceGroup.Contains("ECOSYS M8024cidn"))
					{
						FileInfomation.getInstance().ModelInfo = 13;
						FileInfomation.getInstance().HeaderInfo = "02KZv103";
					}
					else if(control.DeviceGroup.Contains("TASKalfa 5550ci") || control.DeviceGroup.Contains("CDC 1950_DCC 2950") || control.DeviceGroup.Contains("CS 5550ci") || control.DeviceGroup.Equals("d-COLORMF2552"))
					{
						FileInfomation.getInstance().ModelInfo = 15;
						FileInfomation.getInstance().HeaderInfo = "02LCv103";
					}
					else if(control.DeviceGroup.Contains("TASKalfa 5500i") || control.DeviceGroup.Contains("CD 1455_DC 2455") || control.DeviceGroup.Contains("CS 5500i") || control.DeviceGroup.Contains("d-Copia 5500MF"))
					{
						FileInfomation.getInstance().ModelInfo = 15;
						FileInfomation.getInstance().HeaderInfo = "02LFv103";
					}
					else if(control.DeviceGroup.Contains("FS-3040MFP") || control.DeviceGroup.Contains("CD 1340_DC 2340") || control.DeviceGroup.Contains("d-Copia 403MF") && !control.DeviceGroup.Contains("d-Copia 403MF plus"))
					{
						FileInfomation.getInstance().ModelInfo = 7;
						FileInfomation.getInstance().HeaderInfo = "02LWv103";
					}
					else if(control.DeviceGroup.Contains("FS-3140MFP") || control.DeviceGroup.Contains("CD 1440_DC 2440") || control.DeviceGroup.Contains("d-Copia 404MF") && !control.DeviceGroup.Contains("d-Copia 404MF plus"))
					{
						FileInfomation.getInstance().ModelInfo = 7;
						FileInfomation.getInstance().HeaderInfo = "02LXv103";
					}
					else if(control.DeviceGroup.Contains("FS-C2526MFP") || control.DeviceGroup.Contains("CDC 5526_DCC 6526") || control.DeviceGroup.Contains("d-Color MF2603 plus"))
					{
						FileInfomation.getInstance().ModelInfo = 14;
						FileInfomation.getInstance().HeaderInfo = "02M8v103";
					}
					else if(control.DeviceGroup.Contains("FS-C2626MFP") || control.DeviceGroup.Contains("CDC 5626_DCC 6626") || control.DeviceGroup.Contains("d-Color MF2604 plus"))
					{
						FileInfomation.getInstance().ModelInfo = 14;
						FileInfomation.getInstance().HeaderInfo = "02M9v103";
					}
					else if(control.DeviceGroup.Contains("FS-3540MFP") || control.DeviceGroup.Contains("CD 5140_DC 6140") || control.DeviceGroup.Contains("d-Copia 403MF plus"))
					{
						FileInfomation.getInstance().ModelInfo = 14;
						FileInfomation.getInstance().HeaderInfo = "02MCv103";
					}
					else if(control.DeviceGroup.Contains("FS-3640MFP") || control.DeviceGroup.Contains("CD 5240_DC 6240") || control.DeviceGroup.Contains("d-Copia 404MF plus"))
					{
						FileInfomation.getInstance().ModelInfo = 14;
						FileInfomation.getInstance().HeaderInfo = "02MDv103";
					}
					else if(control.DeviceGroup.Contains("FS-C8650DN") || control.DeviceGroup.Contains("P-C5580DN"))
					{
						FileInfomation.getInstance().ModelInfo = 16;
						FileInfomation.getInstance().HeaderInfo = "02MNv103";
					}
					else
					{
						// Any device group not matched above gets MODEL_INFO_AFTER_ALPHARD2, and
						// its model code, model type and color type come from ConverterInfo.xml in
						// the entry assembly's folder.
						FileInfomation.getInstance().ModelInfo = Constants.MODEL_INFO_AFTER_ALPHARD2;
						
						string convInfo = "";
						Assembly entryAssembly = Assembly.GetEntryAssembly();
						string asmPath = entryAssembly.Location;
						string asmDirectory = Path.GetDirectoryName(asmPath);
						convInfo = asmDirectory + @"\ConverterInfo.xml";
						
						XmlDocument doc = new XmlDocument();
						// No external resources are resolved while ConverterInfo.xml loads.
						doc.XmlResolver = null;
						doc.Load(convInfo);
						XmlNodeList nodes = doc.GetElementsByTagName("Alphard2");
						
						// Only the first Alphard2 element is read; its child elements are the
						// candidate models.
						XmlElement el = (XmlElement) nodes[0];
						nodes = el.ChildNodes;
						
						// The device group is a comma-separated list. Empty parts are dropped and
						// each part is trimmed in place, so "A, B ," becomes ["A", "B"].
						string[] deviceGroupSplit = control.DeviceGroup.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries);
						Array.ForEach(deviceGroupSplit, delegate (string x) 
						{ 
							deviceGroupSplit[Array.IndexOf(deviceGroupSplit, x)] = x.Trim();
						});
						
						foreach (XmlElement child in nodes)
						{
							string DGName = child.GetAttribute("Model_Name");
							string DGCSName = child.GetAttribute("Model_Name_CS");
							string DGTAName = child.GetAttribute("Model_Name_TA");
							string DGMidetiaName = child.GetAttribute("Model_Name_Midetia");
						// The first child whose Model_Name, Model_Name_CS, Model_Name_TA or
						// Model_Name_Midetia exactly equals one of the parts supplies the codes;
						// empty attributes never match. If no child matches, the ConvInfo values
						// keep what they held.
						if(Array.IndexOf(deviceGroupSplit, DGName) > -1 && !DGName.Equals("")){
									FileInfomation.getInstance().ConvInfo_ModelCode = child.GetAttribute("Model_Code");
									FileInfomation.getInstance().ConvInfo_ModelType = child.GetAttribute("Model_Type");
									FileInfomation.getInstance().ConvInfo_ColorType = child.GetAttribute("Color_Type");
									break;		
						}
						else if(Array.IndexOf(deviceGroupSplit, DGCSName) > -1 && !DGCSName.Equals("")){
									FileInfomation.getInstance().ConvInfo_ModelCode = child.GetAttribute("Model_Code");
									FileInfomation.getInstance().ConvInfo_ModelType = child.GetAttribute("Model_Type");
									FileInfomation.getInstance().ConvInfo_ColorType = child.GetAttribute("Color_Type");
									break;	
						}
						else if(Array.IndexOf(deviceGroupSplit, DGTAName) > -1 && !DGTAName.Equals("")){
									FileInfomation.getInstance().ConvInfo_ModelCode = child.GetAttribute("Model_Code");
									FileInfomation.getInstance().ConvInfo_ModelType = child.GetAttribute("Model_Type");
									FileInfomation.getInstance().ConvInfo_ColorType = child.GetAttribute("Color_Type");
									break;	
						}
						else if(Array.IndexOf(deviceGroupSplit,DGMidetiaName) > -1 && !DGMidetiaName.Equals("")){
									FileInfomation.getInstance().ConvInfo_ModelCode = child.GetAttribute("Model_Code");
									FileInfomation.getInstance().ConvInfo_ModelType = child.GetAttribute("Model_Type");
									FileInfomation.getInstance().ConvInfo_ColorType = child.GetAttribute("Color_Type");
									break;	
						}
						}
					
				}
				
				//Display Dialog Request
				string MessageString = string.Format(LocalizeManager.GetLocalized("import_information"));
				// Each edited feature sets TypeInfo by substring of its name, tested in this
				// order, and with several features the last match wins. The codes match
				// getFileType and isAlreadyExist: 1 AddressBook, 2 DeviceUserList, 3 PAC, 4
				// DeviceAuthenticationSettings, 5 AccountList, 6 DeviceAccountingSettings, 7
				// DeviceFaxSettings.
				foreach (FeatureValue fv in control.EditedFeatures)
                    {
					if(fv.Value.Name.Contains("DeviceAccountingSettings"))
					{
						// Outside a conversion, in Setup Tool mode, the user is told which related
						// files belong with this one. MessageString is not reset between features,
						// so a later notice repeats earlier lines.
						if(convertProcess == false)
						{
							if(IsSetupTool()) {
									if(FileInfomation.getInstance().ModelInfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
										MessageString = MessageString+"\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ IEP_AC_S2 ] )";
									else
										MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ] )";
								MessageBox.Show(
									this, MessageString,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);					
							}
						}
							FileInfomation.getInstance().TypeInfo = 6;
					}
					else if(fv.Value.Name.Contains("AccountList"))
					{
						if(convertProcess == false)
						{
						if(IsSetupTool()) {
								if(FileInfomation.getInstance().ModelInfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
								{
									MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ IEP_AC_S1 ] )";
								}
								else
								{
										MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ] )";
								}
						MessageBox.Show(
									this, MessageString,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);	
							}
						}
							FileInfomation.getInstance().TypeInfo = 5;
					}
					else if(fv.Value.Name.Contains("AddressBook"))
					{
							FileInfomation.getInstance().TypeInfo = 1;
					}
					else if(fv.Value.Name.Contains("DeviceUserList"))
					{
						if(convertProcess == false)
						{
						if(IsSetupTool()) {
							if(FileInfomation.getInstance().ModelInfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
								MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ IEP_AC_S2 ] )";
							else
								MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceAuthenticationSettings")) + " [ xxx_UA2_S1, xxx_UA5_S1, xxx_UA6_S1 ] )" ;
						MessageBox.Show(
									this, MessageString,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);	
							}
						}
							FileInfomation.getInstance().TypeInfo = 2;
					}
					else if(fv.Value.Name.Contains("DeviceAuthenticationSettings"))
					{
						if(convertProcess == false)
						{
						if(IsSetupTool()) {
								if(FileInfomation.getInstance().ModelInfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
								{
									MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ IEP_AC_S2 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceUserList")) + " [ IEP_UA_S1, IEP_UA_S8 ] )";
									}
								else
									MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ]," + string.Format(LocalizeManager.GetLocalized("DeviceUserList")) + " [ xxx_UA1_S1, (xxx_UA7_S1)] )";
						MessageBox.Show(
									this, MessageString,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);	
							}
						}
							FileInfomation.getInstance().TypeInfo = 4;
					}
					else if(fv.Value.Name.Contains("PAC"))
					{
						if(convertProcess == false)
						{
						if(IsSetupTool()) {
								if(FileInfomation.getInstance().ModelInfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
								{
									MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ IEP_AC_S2 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceUserList")) + " [ IEP_UA_S1, IEP_UA_S8 ] )";
									}
								else
									MessageString = MessageString + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ], "+ string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ]," + string.Format(LocalizeManager.GetLocalized("DeviceUserList")) + " [ xxx_UA1_S1, (xxx_UA7_S1)], "+ string.Format(LocalizeManager.GetLocalized("DeviceAuthenticationSettings")) + " [ xxx_UA2_S1,  xxx_UA5_S1, xxx_UA6_S1] )" ;
						MessageBox.Show(
									this, MessageString,
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Information);	
							}
						}
							FileInfomation.getInstance().TypeInfo = 3;
					}
					else if(fv.Value.Name.Contains("DeviceFaxSettings"))
					{
							FileInfomation.getInstance().TypeInfo = 7;
					}
                }
				// Only a Setup Tool Save As checks for existing target files; a true result
				// abandons the save before anything is written.
				if (isSaveAs == true && IsSetupTool()) {
				if (isAlreadyExist(FileInfomation.getInstance().ModelInfo, FileInfomation.getInstance().TypeInfo, folderPath)) return;
				}

				// A page with no XML path writes to Temp.xml in the application base folder.
				if (control.FilePath == null || control.FilePath == "")
					control.FilePath = AppDomain.CurrentDomain.BaseDirectory + "Temp.xml";				
				
				// The destination is set before Copy, which writes the page's settings to that XML
				// file.
				control.Copier.SetDestinationFile(control.FilePath);			

				control.Copier.Copy();
				
				fileName = GetCurrentInfoControl().FilePath;

				const int MILLE_SECOND = 100;
				const int WAIT_TIME_OUT = 5000;
				int waitCount = 0;
				// For TypeInfo 5 the code polls every 100 ms until the XML exists, then until it
				// opens without error. Each loop gives up once waitCount * 100 exceeds 5000, after
				// 51 sleeps or about 5.1 s, and a fixed 1 s pause follows.
				if (FileInfomation.getInstance().TypeInfo == 5)
				{
					while (!File.Exists(fileName))//Wait until H3 Layer Xml written the file
					{
						if (waitCount * MILLE_SECOND > WAIT_TIME_OUT)
							break;
						System.Threading.Thread.Sleep(MILLE_SECOND);
						waitCount++;
					}
					waitCount = 0;
					while (IsFileLocked(fileName))//Wait until gets the lock of the other app
					{
						if (waitCount * MILLE_SECOND > WAIT_TIME_OUT)
							break;
						System.Threading.Thread.Sleep(MILLE_SECOND);
						waitCount++;
					}
					System.Threading.Thread.Sleep(1000);
				}
				// Filled by onSave with the paths of the written binary files; the first one
				// becomes the page's BinPath after a folder save.
				ArrayList binFilePath = new ArrayList();   
				logger.Debug("Call onSave");
				
				//ObjectConverter
				if(IsSetupTool()) {
					try
					{
						//ICR Save
						InportExportDataController.SetupTool2Interface ICRController = InportExportDataController.SetupTool2Manager.GetController("");
						logger.Debug("Call onSave");
						// zipPassword is the password given to the written files.
						binFilePath = ICRController.onSave(fileName, zipPassword);	
					}
					catch(Exception ex)
					{
						if (ex.Message != "")
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
								this.Text,
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
						else
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
						// A failed save returns before the XML is deleted and before WasModified
						// is cleared, so the page still counts as modified.
						return;                    
					}
				}
				else if(IsID_Register()) {
					try
					{
						// IDR Save
						InportExportDataController.IDRegisterInterface IDRController = InportExportDataController.IDRegisterManager.GetController("");
						logger.Debug("Call onSave");
						binFilePath = IDRController.onSave(fileName, zipPassword);					
					}
					catch(Exception ex)
					{
						if (ex.Message != "")
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
								this.Text,
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
						else
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
						return;                    
					}
				}
				else {
					// In a mode other than Setup Tool or ID Register nothing is written.
					return;
				}
				
				// The intermediate XML is deleted only after onSave has returned without an
				// exception.
				File.Delete(fileName);
				
				TemplateListDataSource source = lbxTemplateList.SelectedItem as TemplateListDataSource;
		        // A target that is not an existing folder keeps BinPath as set above. In ID
		        // Register mode the header is that file's name; otherwise it is the name of the
		        // target's parent folder.
		        if (!Directory.Exists(folderPath)){
					if(IsID_Register()) source.Header = Path.GetFileName(GetCurrentInfoControl().BinPath);
                   else source.Header = Directory.GetParent(folderPath).Name;
				}
                else{
				// For a folder target, BinPath becomes the first written file, and the header is
				// that file's name in ID Register mode or its folder's name otherwise, so
				// D:\out\IEP_AC_S1 is listed as out.
				if(IsID_Register()) {
					source.Header = Path.GetFileName(control.BinPath = binFilePath[0].ToString()); 
				}else {
						source.Header = Directory.GetParent(control.BinPath = binFilePath[0].ToString()).Name; 
					}
                }
				
				
	            // With WasModified cleared, CloseCurrentPage will not ask about this page again.
	            control.WasModified = false;

	            // Rebinding through null shows the changed header; the selection is saved and
	            // restored around it.
	            object selectedItem = lbxTemplateList.SelectedItem;
	            lbxTemplateList.DataSource = null;
	            lbxTemplateList.DataSource = dataSource;
				lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
				lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
				lbxTemplateList.SelectedItem = selectedItem;
			}
		}
		
		/// <summary>
		/// Batch conversion. In ID Register mode it hands over to Convert_IDRegister. Otherwise it
		/// opens every supported file of a chosen folder as a page, saves each to one target folder
		/// and closes it again, asking for the password, device group and target folder only once.
		/// </summary>
		private void ConvertFiles()
		{
			// Each flag lets only the first file of its type in the folder be converted; later
			// files of the same type are skipped.
			bool IsFileNameUser = false;
			bool IsFileNameUA = false; //Duplicate group files will not load
			bool IsFileNamePAC = false;
			bool IsFileNameAccount1 = false;
			bool IsFileNameAccount2 = false;
			bool IsFileNameAD = false;
			bool IsFileNameFax = false;
			// Counters that make the device-group dialog and the target-folder dialog appear only
			// for the first converted file.
			int selectedDialog = 0;
			int doneDialog = 0;
			if(IsID_Register()) {
				Convert_IDRegister();
			}
			else{
			logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: ConvertFiles called");
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();
			
            folderDlg.ShowNewFolderButton = false;
            folderDlg.Description = LocalizeManager.GetLocalized("selectConvertDirectoryInfo");
            
		if (folderDlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			openFolderPath = folderDlg.SelectedPath;
    	 	DirectoryInfo dirs = new DirectoryInfo(openFolderPath);
			FileInfo[] sfiles = dirs.GetFiles();
			// An empty folder only shows an error; nothing is opened.
			if (sfiles.Length == 0)
			{
					MessageBox.Show(
					this, string.Format(LocalizeManager.GetLocalized("selectedConvertDirectoryEmpty")),
					LocalizeManager.GetLocalized("error_dialog_title"),
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}else{
				
				FileInfo [] files = sfiles;
				bool isICR = false;
				foreach (FileInfo fil in sfiles)
				{
					string fileName = "";
					// Files are dropped from the batch if, in Setup Tool mode, the path contains
					// .ICR, or, in any mode, the path contains .zip or getFileType does not
					// recognise the name. isICR records that something was dropped.
					if(fil.FullName.Contains(".ICR") && IsSetupTool()) {
			        	fileName = fil.FullName;
			      		files = files.Where(i => i.FullName != fileName).ToArray();
			            isICR = true;
					}
					if(fil.FullName.Contains(".zip") || getFileType(fil.Name) == 0)
					{
			        	fileName = fil.FullName;
			      		files = files.Where(i => i.FullName != fileName).ToArray();
			      		isICR = true;
					}
				}
				if(isICR)
				{
					// If files were dropped and none remain, the batch stops with the model-code
					// mismatch message.
					if(files.Length < 1 || files == null)
					{
						logger.Debug("No supported files in the selected source folder");
						MessageBox.Show(
							this, string.Format(LocalizeManager.GetLocalized("file_model_code_mismatch")),
							this.Text,
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						return;
					}
					sfiles = files;
				}
				// A first file whose name contains FAX is moved to the end, so [FAX, A, B] becomes
				// [A, B, FAX]. Array.Copy handles the overlapping shift within one array.
				if(sfiles.First().Name.Contains("FAX") && sfiles.Length > 1)
				{
					FileInfo temp = sfiles.First();
					Array.Copy(sfiles, 1, sfiles, 0, sfiles.Length - 1);
			        sfiles[sfiles.Length-1] = temp;
				}
				// All files with a recognised prefix must share the three-character code of the
				// first one; see checkFileModelCode.
				if(!checkFileModelCode(sfiles))
				{
					MessageBox.Show(
						this, string.Format(LocalizeManager.GetLocalized("file_model_code_mismatch")),
						this.Text,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
				else
				{
					try
					{
								string adminPassword = "";
    			                // ZipComProperty Class File Checker   
							    if(IsModelWithPassword(sfiles[0].FullName)) {
							   		// The password prompt depends on the first file only. The
							   		// entered password is checked against that file and then used
							   		// for every file of the batch through zipPassword.
							   		DialogResult inputResult = ShowInputDialog(ref adminPassword);
									
									if (inputResult == DialogResult.OK)
								    {
										FileInfo fil = sfiles[0];
										String filename = fil.FullName;
								   		 if(FileFormatAndPasswordChecker(filename, adminPassword) == false)
								   		 {
								   		 logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: Incorrect password");	
										MessageBox.Show(
											this, string.Format(LocalizeManager.GetLocalized("incorrect_password")),
											LocalizeManager.GetLocalized("error_dialog_title"),
											MessageBoxButtons.OK, 
											MessageBoxIcon.Hand);
											return;
								    	}
								   }
								   else
								   	return;
							    }
							    zipPassword = adminPassword;
								foreach (FileInfo fil in sfiles)
								{
								bool isOpen = false; //For Already Open Files
								if(fil.FullName.Contains(".ICR") && IsSetupTool()) {
									continue;
								}
					       		 binFileName = fil.FullName;	
					       		 string convTempRetVal = "";
								// FileInfomation is reset for every file, since each open and each
								// save writes to it.
								FileInfomation.getInstance().setDefautVale();
								
								if(IsSetupTool()) {
									// Only the first file of each recognised type is opened; a
									// type of 0 is skipped, though such files were already dropped
									// above.
									int fileType = getFileType(fil.Name);

									if(fileType == 4)
									{
										if(IsFileNameUA) 
											continue;
										IsFileNameUA = true;
									}
									else if(fileType == 2)
									{
										if(IsFileNameUser) 
											continue;
										IsFileNameUser = true;
									}
									else if(fileType == 3)
									{
										if(IsFileNamePAC) 
											continue;
										IsFileNamePAC = true;
									}
									else if(fileType == 7)
									{
										if(IsFileNameFax) 
											continue;
										IsFileNameFax = true;
									}
									else if(fileType == 6)
									{
										if(IsFileNameAccount2) 
											continue;
										IsFileNameAccount2 = true;
									}
									else if(fileType == 5)
									{
										if(IsFileNameAccount1) 
											continue;
										IsFileNameAccount1 = true;
									}
									else if(fileType == 1)
									{
										if(IsFileNameAD) 
											continue;
										IsFileNameAD = true;
									}
									else {
										continue;
									}
										try
									{
										// An open error is reported and the batch goes on with the
										// next file; fax files add their own expected file to the
										// file_missing message.
										InportExportDataController.SetupTool2Interface ICRController = InportExportDataController.SetupTool2Manager.GetController(binFileName);
										ICRController.onOpen(binFileName, adminPassword);	
										//Recupera o XML Temp da funcao
				                        this.fileName = convTempRetVal = FileInfomation.getInstance().XMLTempFilePath;
								   							
									}
									catch (Exception ex)
									{	string MessageReturn = null;	
										pb.form_Close();
										if (ex.Message == "file_missing") {
											MessageReturn = string.Format(LocalizeManager.GetLocalized(ex.Message));
											if(Path.GetFileName(binFileName).Contains("AD"))
											{
												MessageReturn = MessageReturn + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AddressBook")) + "[xxx_AD1_S1, xxx_AD2_S1, xxx_OT_S1] )";
											}
											else if(Path.GetFileName(binFileName).Contains("AC"))
											{
												MessageReturn = MessageReturn + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("AccountList")) + " [ xxx_AC1_S1 ], " + string.Format(LocalizeManager.GetLocalized("DeviceAccountingSettings")) + " [ xxx_AC2_S1 ] )" ;
											}
											else if(Path.GetFileName(binFileName).Contains("FAX"))
											{
												MessageReturn = MessageReturn + "\r\n( "+ string.Format(LocalizeManager.GetLocalized("FAXSettings")) + " [ xxx_FAX_S1 ] )" ;
											}
											MessageBox.Show(
												this, MessageReturn,
												this.Text,
												MessageBoxButtons.OK, 
												MessageBoxIcon.Warning);
										}
										else if (ex.Message != "")
											MessageBox.Show(
												this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
												this.Text,
												MessageBoxButtons.OK, 
												MessageBoxIcon.Warning);
										else if (ex.Message == "")
											MessageBox.Show(
												this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
													this.Text,
													MessageBoxButtons.OK, 
													MessageBoxIcon.Warning);
										// Once the device group has been chosen, the progress
										// window closed for the message is shown again.
										if(selectedDialog != 0) pb.Show(this);
										continue;
									}
								}
								else {
									// Outside Setup Tool mode every file is skipped, so the batch
									// ends with the completion message and nothing converted.
									continue;
								}
								//Verifica se o arquivo já nao esta aberto
								foreach (TemplateListDataSource source in dataSource)
								{
									//if open, select and auto setting skip
									if (source.Control.BinPath == binFileName)
									{
										logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: File already oppened: {0}", this.fileName);
										MessageBox.Show(
											String.Format(LocalizeManager.GetLocalized("fileIsOpen"), Path.GetFileName(binFileName)),
											this.Text,
											MessageBoxButtons.OK, 
											MessageBoxIcon.Information);
										this.lbxTemplateList.SelectedItem = source;
										// A file that is already open is selected and skipped
										// instead of being converted again.
										isOpen = true;
									}
									if(isOpen)
									{
										break;
									}
								}
								if(isOpen)
								{
									continue;
								}
								
								logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: OpenTemlateFile: Get multiset feature.");
								IMultiSetCopier copier = CoperUtilites.GetTemplateType(this.fileName);
								
								if (copier == null)
								{
									logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: File is not multi-set: {0}", this.fileName);
									MessageBox.Show(
						            	LocalizeManager.GetLocalized("xmlFileIsInvalid"),
						            	this.Text,
						            	MessageBoxButtons.OK, 
						            	MessageBoxIcon.Hand);
								}
								else
								{
									logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: feature: {0}",copier.ToString());
									Cursor.Current = Cursors.WaitCursor;
									SelectDeviceGroupDlg dlg = new SelectDeviceGroupDlg(copier);
									
									Cursor.Current = Cursors.Default;
									// Only the first convertible file shows the dialog, with the
									// overwrite check box, and its model, group and overwrite
									// choice are kept in fields. Later files call FillModelGroups
									// without showing it and take only SupportedFeatureList from
									// it. Cancelling the first dialog ends the batch without the
									// completion message.
									if(selectedDialog == 0) {
									dlg.cbOverwriteFilesShow();
									if(dlg.ShowDialog(this) == DialogResult.OK)
									{
										selectModelName = dlg.SelectedModelName;
										selectDeviceGroup = dlg.SelectedDeviceGroup;
										overwriteFiles = dlg.getcbOverwriteFilesState;
										selectedDialog++;
									}
									else
										return;
									}
									else {
										dlg.FillModelGroups();
									}
									logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: SelectedModelName: {0}", selectModelName);
									copier.SetDestinationType(selectModelName);
									try
									{
										copier.SetSourceFile(this.fileName);
									}
									catch (SourceCommunicationException ex)
									{
										logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: Exception.Message: {0}", ex.Message);
										logger.DebugFormat("MSTE.MultisetTemplateEditorUtilites.MainForm: OpenTemlateFile: Exception.StackTrace: {0}", ex.StackTrace);
										// A copier that cannot read the XML skips only this file.
										continue;
									}					
									List<IMultiSetCopier> copiers = new List<IMultiSetCopier>();
									copiers.Add(copier);
					
									TemplateListDataSource source = new TemplateListDataSource();
									source.Header = Path.GetFileName(binFileName);
									source.RefreshHandler = new EventHandler(RefreshDataSource);
					
									MainTemplateInformation infoControl =
										new MainTemplateInformation(
											copiers, 
											this.fileName, 
											selectDeviceGroup, 
											selectModelName,
											dlg.SupportedFeatureList,
											source,
											convTempRetVal,
											binFileName);
									source.Control = infoControl;
									if(!IsID_Register()) source.Header = Directory.GetParent(binFileName).Name;
									
									dataSource.Add(source);
						            this.lbxTemplateList.DataSource = null;
						            this.lbxTemplateList.DataSource = this.dataSource;
									this.lbxTemplateList.DisplayMember = TemplateListDataSource.DisplayMember;
									this.lbxTemplateList.ValueMember = TemplateListDataSource.ValueMember;
									this.lbxTemplateList.SelectedItem = source;
									
									infoControl.Size = this.pnlTemplate.Size;
									UpdateControls();
									logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: ConvertFiles.OpenTemlateFile finished.");
									if(IsSetupTool()) {
										FolderBrowserDialog dlgSave = new FolderBrowserDialog();
										dlgSave.Description = LocalizeManager.GetLocalized("selectSaveDirectoryInfo");
										openFileDialog.Filter = LocalizeManager.GetLocalized("SetupToolCompositeCopierFileFilter");
										// The target folder is asked for once; cancelling closes
										// the page just created and ends the batch.
										if (doneDialog == 0)
										{
											if(dlgSave.ShowDialog() == DialogResult.OK)
											{
												saveFolderPath = dlgSave.SelectedPath;
												doneDialog++;
											}
											else
											{
												CloseCurrentPage();
												return;
											}
										}
										// isSaveAs is true, and with convertProcess set,
										// isAlreadyExist follows overwriteFiles: existing files
										// are overwritten when it is checked, otherwise this
										// file's save is skipped.
										SaveCurrentToFile(saveFolderPath, true);
									}
									logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: ConvertFiles.SaveCurrentToFile finished.");
									// The page is closed right after saving; a successful save has
									// cleared WasModified, so no question is asked.
									CloseCurrentPage();
								}
							}
					
						MessageBox.Show(
							this, string.Format(LocalizeManager.GetLocalized("completed")),
							this.Text,
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information);
					}
					catch (Exception ex)
					{
						// Any other exception ends the batch and shows its message key, or the
						// generic read error for an empty message.
						if (ex.Message != "")
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized(ex.Message)),
								this.Text,
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
						else
							MessageBox.Show(
								this, string.Format(LocalizeManager.GetLocalized("can_not_read_data_from_file")),
									this.Text,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Warning);
						return;
					}
					pb.form_Close();
					logger.Debug("WELMEVIO.SetupToolUtilites.MainForm: ConvertFiles finished.");
				}
		}}
		}
		
		/// <summary>
		/// Tries to open the file with FileMode.Open, which asks for read and write access. Any
		/// exception counts as locked, so a missing or inaccessible file also returns true.
		/// </summary>
		private bool IsFileLocked(string filepath)
		{
			FileStream fs = null;
			try
			{
				fs = new FileStream(filepath, FileMode.Open);
				fs.Close();
				return false;
			}
			catch
			{
				return true;
			}
		}
		
		/// <summary>
		/// Initializes loding window for copier execution
		/// </summary>
		/// <param name="loadingWindow">Instance of loding window</param>
		protected void InitCopyLoadingWindow(LoadingWindow loadingWindow)
		{
			// Prepares a loading window for a copier run: a localized initializing header, a
			// block-style progress bar, and closing when cancelled.
			loadingWindow.SetHeaderText(LocalizeManager.GetLocalized("initializing"));
			loadingWindow.SetProgressType(ProgressBarStyle.Blocks);
			loadingWindow.IsCloseOnCancel(true);
		}

		/// <summary>
		/// Signature used to marshal GetInfoControl onto the UI thread in GetCurrentInfoControl.
		/// </summary>
		delegate
		MainTemplateInformation CurrentControl();
		
		/// <summary>
		/// Returns True if file is already open in other infoControl
		/// </summary>
		bool IsFileOpenInOtherControl(string fileName)
		{
			// Compares with Object.Equals, which is ordinal and case-sensitive for strings,
			// against every page except the selected one, so a page may be saved onto its own
			// file.
			List<MainTemplateInformation> infoControls = GetAllInfoConrolsExceptCurrent();
			
			foreach (MainTemplateInformation control in infoControls)
			{
				if (Object.Equals(fileName, control.BinPath))
					return true;
			}
			return false;
		}

		void importTemplateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ImportCSV();
		}
		private void ImportCSV()
		{
			// Runs the CSV import wizard with the copiers registered under this path, starting at
			// ConfigurationStep, with MappingStep as the mapping step and an EXT destination type;
			// the dialog result is not used.
			WizardParams parameters = new WizardParams();
			parameters.CopiersPath = "/Fenvevo/DeviceMultiSet/Copiers/ForMste/CSVImport";
			parameters.FirstWizardStep = typeof(ConfigurationStep);
			parameters.MultiSetDestinationType = MultiSetDestinationType.EXT;
			parameters.MappingWizardStep = typeof(MappingStep);		
			// using disposes the wizard dialog once it has closed.
			using (MultiSetDlg dlg = new MultiSetDlg(parameters))
			{
				dlg.Text = this.Text;
				DialogResult result = dlg.ShowDialog();
			}
		}
		void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{		
			// About is told whether Setup Tool mode is active.
			About dlg = new About(IsSetupTool());
			dlg.ShowDialog(this);
		}
		void passwordToolStripMenuItem_Click(object sender, EventArgs e)
		{		
			// Password change Dialog
			PasswordEditDlg passwordEditDlg = new PasswordEditDlg();
			passwordEditDlg.ShowDialog(this);
		}
		void pnlTemplate_Paint(object sender, PaintEventArgs e)
		{
		}

		#endregion
				/// <summary>
		/// Returns True if a target file already exists and must not be overwritten
		/// </summary>
		bool isAlreadyExist(int Modelinfo, int TypeInfo, string folderPath)
		{
			
			// Returns true to stop the save. Older models build names from HeaderInfo characters 1
			// to 3, so 02GRv100 gives 2GR and type 1 checks 2GR_AD1_S1, 2GR_AD2_S1 and 2GR_OT_S1.
			// MODEL_INFO_AFTER_ALPHARD2 uses fixed IEP_ names and does not read HeaderInfo.
			string filename = Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2 ? "" : FileInfomation.getInstance().HeaderInfo.Substring(1, 3);
			List<string> fileSearch = new List<string>();
			switch (TypeInfo) {
				case 6:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2) fileSearch.Add("IEP_AC_S1");
					else fileSearch.Add(filename + "_AC2_S1");
					break;
				case 5:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2) fileSearch.Add("IEP_AC_S2");
					else fileSearch.Add(filename + "_AC1_S1");
					break;
				case 1:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
					{
						fileSearch.Add("IEP_AD_S1");
						fileSearch.Add("IEP_AD_S2");
						fileSearch.Add("IEP_OT_S1");
					}
					else
					{
						fileSearch.Add(filename + "_AD1_S1");
						fileSearch.Add(filename + "_AD2_S1");
						fileSearch.Add(filename + "_OT_S1");
					}
					break;
				case 2:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
					{
						fileSearch.Add("IEP_UA_S1");
						fileSearch.Add("IEP_UA_S8");
					}
					else
					{
						fileSearch.Add(filename + "_UA1_S1");
						fileSearch.Add(filename + "_UA7_S1");
					}
					break;
				case 4:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2)
					{
						fileSearch.Add("IEP_UA_S2");
						fileSearch.Add("IEP_UA_S3");
						fileSearch.Add("IEP_UA_S4");
						fileSearch.Add("IEP_UA_S5");
						fileSearch.Add("IEP_UA_S6");
					}
					else
					{
						fileSearch.Add(filename + "_UA2_S1");
						fileSearch.Add(filename + "_UA5_S1");
						fileSearch.Add(filename + "_UA6_S1");
					}
					break;
				case 3:
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2) fileSearch.Add("IEP_UA_S7");
					else fileSearch.Add(filename + "_UA4_S1");
					break;
				case 7:
					// Older models list no fax name, so type 7 checks nothing for them and the
					// save goes ahead; unknown types check nothing either.
					if(Modelinfo == Constants.MODEL_INFO_AFTER_ALPHARD2) fileSearch.Add("IEP_FAX_S1");
					break;
				default:
					break;
					
			}
			foreach (string item in fileSearch)
			{
                // The first candidate found decides and later ones are not looked at. During a
                // conversion overwriteFiles gives the answer without asking; otherwise the user is
                // asked and No stops the save.
                if(File.Exists(folderPath + "\\" + item))
				{
						if(convertProcess)
						{
							if(overwriteFiles) return false;
							else return true;
						}
						else
						{
						if( MessageBox.Show(
							String.Format(LocalizeManager.GetLocalized("alreadyExist"), Path.GetFileName(item)),
							this.Text,
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Warning) == DialogResult.No)
						return true;
						else
						return false;
						}
				}
			}
			return false;
		}
		/// File Search to SetupTool Mode: Determine Type of File
		private int getFileType(string FileName)
		{
			// Classifies a file by substrings of its name, testing the groups in this order and
			// returning the first match. For example, 2GR_UA5_S1 gives 4, IEP_AC_S1 gives 6, and a
			// name matching none gives 0, which ConvertFiles drops. The codes are the TypeInfo
			// values set in SaveCurrentToFile.
			if(FileName.Contains("IEP_AD_S1") || FileName.Contains("IEP_AD_S2") ||
			   FileName.Contains("IEP_OT_S1") || FileName.Contains("AD1") ||
			   FileName.Contains("AD2") || FileName.Contains("OT")) {
			   return 1;
			}
			else if(FileName.Contains("IEP_UA_S1") || FileName.Contains("IEP_UA_S8") ||
			        FileName.Contains("UA1") || FileName.Contains("UA7")) {
			        return 2;
			}
			else if(FileName.Contains("IEP_UA_S2") || FileName.Contains("IEP_UA_S3") ||
			        FileName.Contains("IEP_UA_S4") || FileName.Contains("IEP_UA_S5") ||
			        FileName.Contains("IEP_UA_S6") || FileName.Contains("UA2") ||
			        FileName.Contains("UA5")|| FileName.Contains("UA6")) {
			        return 4;
			}
			else if(FileName.Contains("IEP_UA_S7") || FileName.Contains("UA4")) {
			        return 3;
			}
			else if(FileName.Contains("IEP_AC_S1") || FileName.Contains("AC2")) {
				return 6;
			}
			else if(FileName.Contains("IEP_AC_S2") || FileName.Contains("AC1")) {
				return 5;
			}
			else if(FileName.Contains("IEP_FAX_S1")) {
				return 7;
			}
			else {				
				return 0;
			}
		}
		
		/// File Search to SetupTool Mode: Check that all files share one model code
		private bool checkFileModelCode(FileInfo[] fileName)
		{
			// Only names starting with one of the listed codes or with IEP take part. The first
			// such name's first three characters become mcode, and every later one must contain it
			// anywhere in its name, so 2GR_AD1_S1 then 2GR_AD2_S1 passes while IEP_AC_S1 then
			// 2GR_AC2_S1 fails. Returns false when no name takes part.
			int count = 0;
			string mcode = "";
			foreach (FileInfo fil in fileName)
			{
				
				// The double negation reads as: the name starts with a listed code, or it starts
				// with IEP.
				if(!(!fil.Name.StartsWith("2GR") && !fil.Name.StartsWith("2H7") 
				   && !fil.Name.StartsWith("2H9") && !fil.Name.StartsWith("2JN") 
				   && !fil.Name.StartsWith("2K3") && !fil.Name.StartsWith("2KA") 
				   && !fil.Name.StartsWith("2KS") && !fil.Name.StartsWith("2KW") 
				   && !fil.Name.StartsWith("2KX") && !fil.Name.StartsWith("2KY") 
				   && !fil.Name.StartsWith("2KZ") && !fil.Name.StartsWith("2LC") 
				   && !fil.Name.StartsWith("2LF") && !fil.Name.StartsWith("2LW") 
				   && !fil.Name.StartsWith("2LX") && !fil.Name.StartsWith("2M8") 
				   && !fil.Name.StartsWith("2M9") && !fil.Name.StartsWith("2MC") 
				   && !fil.Name.StartsWith("2MD") && !fil.Name.StartsWith("2MN")) 
				   || fil.Name.StartsWith("IEP"))
				{	
					if(count == 0){ 
						mcode = string.Copy(fil.Name);
						// Remove(3) keeps the first three characters, so 2GR_AD1_S1 becomes 2GR.
						mcode = mcode.Remove(3);
						count++;
					}
					else if(!fil.Name.Contains(mcode)) return false;
				}
			}
			if(mcode == "" || mcode == null) {
				return false;
			}
			return true;
		}
		void setupToolConvertToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// convertProcess is true only while ConvertFiles runs and is cleared when it returns.
			this.convertProcess = true;
			ConvertFiles();
			this.convertProcess = false;
		}

        private bool IsModelWithPassword(string filePath)
        {
            ObjectConverter.HeaderAnalyzer headerAnalyzer = new ObjectConverter.HeaderAnalyzer();
	        ObjectConverter.HeaderInfo headerInfo = new ObjectConverter.HeaderInfo();
            ObjectConverter.ANALYZE_RESULT retVal = headerAnalyzer.analyze(filePath, ref headerInfo);
            // The machine code from the file header is looked up in ModelsWithPassword; only a
            // listed code makes callers ask for a password.
            bool isContain = InportExportDataController.FileInfomation.getInstance().ModelsWithPassword.Contains(headerInfo.machine_code);
            return isContain;
        }

		void elementalConvertToolStripMenuItem_Click(object sender, EventArgs e)
		{ 
			// ElementalConvertForm runs as a separate modal dialog without an owner.
			ElementalConvertForm dlg = new ElementalConvertForm();
			dlg.ShowDialog();
		}
		void convertToolStripMenuBasic_Click(object sender, EventArgs e)
		{
			// Same as the Setup Tool convert item. In ID Register mode this is the convert item
			// left visible, and ConvertFiles passes it on to Convert_IDRegister.
			this.convertProcess = true;
			ConvertFiles();
			this.convertProcess = false;
		}
		/// <summary>
		/// Disposing components also disposes the context menu created with it; the base Form
		/// disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout. Resources from the form's resource file set texts and positions,
		/// and the menu items, the list box and the form's Load and FormClosing events are wired to
		/// the handlers above. It must run before the constructor touches any control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.templateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createNewTemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elementalConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setupToolConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.importTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.saveTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveTemplateAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.closeTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabContexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pnlTemplate = new System.Windows.Forms.Panel();
			this.lbxTemplateList = new System.Windows.Forms.ListBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.convertToolStripMenuBasic = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu.SuspendLayout();
			this.tabContexMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.BackColor = System.Drawing.SystemColors.Control;
			this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.templateToolStripMenuItem,
			this.passwordToolStripMenuItem,
			this.helpToolStripMenuItem,
			this.aboutToolStripMenuItem});
			resources.ApplyResources(this.mainMenu, "mainMenu");
			this.mainMenu.Name = "mainMenu";
			// 
			// templateToolStripMenuItem
			// 
			this.templateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createNewTemToolStripMenuItem,
			this.openTemplateToolStripMenuItem,
			this.toolStripSeparator5,
			this.convertToolStripMenuItem,
			this.convertToolStripMenuBasic,
			this.toolStripSeparator2,
			this.importTemplateToolStripMenuItem,
			this.toolStripSeparator4,
			this.saveTemplateToolStripMenuItem,
			this.saveTemplateAsToolStripMenuItem,
			this.toolStripSeparator3,
			this.closeTemplateToolStripMenuItem,
			this.toolStripSeparator1,
			this.exitToolStripMenuItem});
			this.templateToolStripMenuItem.Name = "templateToolStripMenuItem";
			resources.ApplyResources(this.templateToolStripMenuItem, "templateToolStripMenuItem");
			// 
			// createNewTemToolStripMenuItem
			// 
			this.createNewTemToolStripMenuItem.Name = "createNewTemToolStripMenuItem";
			resources.ApplyResources(this.createNewTemToolStripMenuItem, "createNewTemToolStripMenuItem");
			this.createNewTemToolStripMenuItem.Click += new System.EventHandler(this.createNewTemToolStripMenuItem_Click);
			// 
			// openTemplateToolStripMenuItem
			// 
			this.openTemplateToolStripMenuItem.Name = "openTemplateToolStripMenuItem";
			resources.ApplyResources(this.openTemplateToolStripMenuItem, "openTemplateToolStripMenuItem");
			this.openTemplateToolStripMenuItem.Click += new System.EventHandler(this.openTemplateToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// convertToolStripMenuItem
			// 
			this.convertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.elementalConvertToolStripMenuItem,
			this.setupToolConvertToolStripMenuItem});
			this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
			resources.ApplyResources(this.convertToolStripMenuItem, "convertToolStripMenuItem");
			this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
			// 
			// elementalConvertToolStripMenuItem
			// 
			this.elementalConvertToolStripMenuItem.Name = "elementalConvertToolStripMenuItem";
			resources.ApplyResources(this.elementalConvertToolStripMenuItem, "elementalConvertToolStripMenuItem");
			this.elementalConvertToolStripMenuItem.Click += new System.EventHandler(this.elementalConvertToolStripMenuItem_Click);
			// 
			// setupToolConvertToolStripMenuItem
			// 
			this.setupToolConvertToolStripMenuItem.Name = "setupToolConvertToolStripMenuItem";
			resources.ApplyResources(this.setupToolConvertToolStripMenuItem, "setupToolConvertToolStripMenuItem");
			this.setupToolConvertToolStripMenuItem.Click += new System.EventHandler(this.setupToolConvertToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// importTemplateToolStripMenuItem
			// 
			this.importTemplateToolStripMenuItem.Name = "importTemplateToolStripMenuItem";
			resources.ApplyResources(this.importTemplateToolStripMenuItem, "importTemplateToolStripMenuItem");
			this.importTemplateToolStripMenuItem.Click += new System.EventHandler(this.importTemplateToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// saveTemplateToolStripMenuItem
			// 
			this.saveTemplateToolStripMenuItem.Name = "saveTemplateToolStripMenuItem";
			resources.ApplyResources(this.saveTemplateToolStripMenuItem, "saveTemplateToolStripMenuItem");
			this.saveTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateToolStripMenuItem_Click);
			// 
			// saveTemplateAsToolStripMenuItem
			// 
			this.saveTemplateAsToolStripMenuItem.Name = "saveTemplateAsToolStripMenuItem";
			resources.ApplyResources(this.saveTemplateAsToolStripMenuItem, "saveTemplateAsToolStripMenuItem");
			this.saveTemplateAsToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// closeTemplateToolStripMenuItem
			// 
			this.closeTemplateToolStripMenuItem.Name = "closeTemplateToolStripMenuItem";
			resources.ApplyResources(this.closeTemplateToolStripMenuItem, "closeTemplateToolStripMenuItem");
			this.closeTemplateToolStripMenuItem.Click += new System.EventHandler(this.closeTemplateToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// passwordToolStripMenuItem
			// 
			this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
			resources.ApplyResources(this.passwordToolStripMenuItem, "passwordToolStripMenuItem");
			this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// tabContexMenu
			// 
			this.tabContexMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tabContexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.closeToolStripMenuItem});
			this.tabContexMenu.Name = "tabContexMenu";
			resources.ApplyResources(this.tabContexMenu, "tabContexMenu");
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// pnlTemplate
			// 
			resources.ApplyResources(this.pnlTemplate, "pnlTemplate");
			this.pnlTemplate.BackColor = System.Drawing.Color.Transparent;
			this.pnlTemplate.Name = "pnlTemplate";
			this.pnlTemplate.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTemplate_Paint);
			// 
			// lbxTemplateList
			// 
			resources.ApplyResources(this.lbxTemplateList, "lbxTemplateList");
			this.lbxTemplateList.Name = "lbxTemplateList";
			this.lbxTemplateList.SelectedIndexChanged += new System.EventHandler(this.lbxTemplateList_SelectedIndexChanged);
			this.lbxTemplateList.DataSourceChanged += new System.EventHandler(this.lbxTemplateList_DataSourceChanged);
			// 
			// convertToolStripMenuBasic
			// 
			this.convertToolStripMenuBasic.Name = "convertToolStripMenuBasic";
			resources.ApplyResources(this.convertToolStripMenuBasic, "convertToolStripMenuBasic");
			this.convertToolStripMenuBasic.Click += new System.EventHandler(this.convertToolStripMenuBasic_Click);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlTemplate);
			this.Controls.Add(this.mainMenu);
			this.Controls.Add(this.lbxTemplateList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.mainMenu;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.tabContexMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
