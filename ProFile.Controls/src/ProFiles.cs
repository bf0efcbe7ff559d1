/*
 * Hosts a ProfilesForm inside a drop-down, loads group and profile definitions plus their sprite
 * sheets from XML, and fills the form with them. Callers set the three XML paths and then call
 * IniPro. IniPro reads the sprite rectangles first, because the group and profile readers discard
 * any entry whose icon key is missing from those dictionaries. The full lists keep everything
 * loaded, while the Temp lists hold what the form shows; they start as copies of the full lists
 * and are rewritten by the customize dialog. ShowE records the control the drop-down opens from,
 * and a profile click writes that profile's Id into this control's Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Profile;
using System.ComponentModel;

namespace ProFile.Controls
{
    /// <summary>
    /// 下拉菜单容器
    /// </summary>
    public partial class ProFiles : ToolStripDropDown
    {
        /// <summary>
        /// 菜单内部窗体实例
        /// </summary>
        private ProfilesForm _ProfilesForm;

        /// <summary>
        /// Wraps the form so the drop-down can hold it as an item; CreateHost keeps its size equal
        /// to the form's.
        /// </summary>
        private ToolStripControlHost _controlHost;

        /// <summary>
        /// Set by ShowE and read by Profilesform_SubClick, which writes the clicked profile Id into
        /// its Tag.
        /// </summary>
        private Control _control;

        /// <summary>
        /// Sprite sheet for group icons; rectangles in MenuIconsList select each icon from it.
        /// </summary>
        public Bitmap MenuIconsImage;

        /// <summary>
        /// Sprite sheet for profile icons, cut with rectangles from ProfileIconsList.
        /// </summary>
        public Bitmap ProfileIconsImage;

        public Bitmap ProfileIconsExImage;

        /// <summary>
        /// 菜单内部窗体实例
        /// </summary>
        public Control control
        {
            get
            {
                return _control;
            }
        }

        #region 下拉菜单内部窗体
        /// <summary>
        /// 下拉菜单内部窗体
        /// </summary>
        /// <remarks>
        /// 可以通过公开该属性进行自定义开发，例如自定义设计一个窗体作为菜单的内部窗体。
        /// </remarks>
        [Category("下位菜单内部窗体")]
        public ProfilesForm Profilesform
        {
            get
            {
                return _ProfilesForm;
            }
            set
            {
                _ProfilesForm = value;
            }
        }
        #endregion

        private string _ProIconXMLPath = string.Empty;
        private string _ProMainXMLPath = string.Empty;
        private string _ProSubXMLPath = string.Empty;
        /// <summary>
        /// Every group read from the main XML whose icon key exists in MenuIconsList, in file
        /// order; the customize dialog lists all of them.
        /// </summary>
        public List<PorFileMenu> PorFileMenuRList = new List<PorFileMenu>();

        /// <summary>
        /// Every profile file that loaded and whose icon key exists in ProfileIconsList.
        /// </summary>
        public List<ProfilesForm.ProfileIcon> PorFileSubRList = new List<ProfilesForm.ProfileIcon>();

        /// <summary>
        /// Groups and profiles currently shown in the form; AddProMain and AddSub build from these,
        /// not from the full lists.
        /// </summary>
        public List<PorFileMenu> TempPorFileMenuRList = new List<PorFileMenu>();

        public List<ProfilesForm.ProfileIcon> TempPorFileSubRList = new List<ProfilesForm.ProfileIcon>();

        /// <summary>
        /// Icon name to its rectangle in MenuIconsImage; empty until ReadProFileXML finds the icon
        /// XML.
        /// </summary>
        public Dictionary<string, System.Drawing.Rectangle> MenuIconsList = new Dictionary<string, System.Drawing.Rectangle>();

        public Dictionary<string, System.Drawing.Rectangle> ProfileIconsList = new Dictionary<string, System.Drawing.Rectangle>();

        public Dictionary<string, System.Drawing.Rectangle> ProfileIconsExList = new Dictionary<string, System.Drawing.Rectangle>();

        /// <summary>
        /// Profilesform must be assigned before CreateHost, which throws on null; Padding is
        /// cleared first so the drop-down size computed there equals the form's size.
        /// </summary>
        public ProFiles()
        {
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;
            Profilesform = new ProfilesForm(this);
            Profilesform.SubClick += new ProfilesForm.SubClickDel(Profilesform_SubClick);
            Profilesform.CustBtn.Click += new EventHandler(CustBtn_Click);
            CreateHost(_ProfilesForm);
        }

        #region 初始化
        /// <summary>
        /// Order matters: icon dictionaries first, then groups and profiles filtered by them, then
        /// the copy into the Temp lists, and only then is the form filled from those Temp lists.
        /// Nothing clears the lists, so a second call appends every entry again.
        /// </summary>
        public void IniPro()
        {
            try
            {
                ReadProFileXML();
                ReadProMainIconXML();
                ReadAddSub();
                CopyList(PorFileMenuRList, PorFileSubRList);
                AddProMain();
                AddSub();
            }
            catch (Exception e)
            {
                // ReadProFileXML and ReadAddSub show and swallow their own errors, so this handler
                // mainly sees exceptions rethrown by ReadProMainIconXML or raised while filling
                // the form.
                MessageBox.Show(e.ToString());
            }
        }
        #endregion

        #region XML路径
        [Category("XML路径")]
        public string ProIconXMLPath
        {
            get
            {
                return _ProIconXMLPath;
            }
            set
            {
                _ProIconXMLPath = value;
            }
        }

        [Category("XML路径")]
        public string ProMainXMLPath
        {
            get
            {
                return _ProMainXMLPath;
            }
            set
            {
                _ProMainXMLPath = value;
            }
        }

        [Category("XML路径")]
        public string ProSubXMLPath
        {
            get
            {
                return _ProSubXMLPath;
            }
            set
            {
                _ProSubXMLPath = value;
            }
        }

        #endregion XML路径

        #region 读取词典XML
        private void ReadProFileXML()
        {
            try
            {
                string fileName = ProIconXMLPath;
                // A missing icon XML leaves all three dictionaries empty, so every group and
                // profile is later discarded by the ContainsKey checks.
                if (!File.Exists(fileName))
                    return;
                string imageFilePath = string.Empty;
                // Each section name yields a rectangle dictionary and, through the out parameter,
                // an image file name resolved under the Skins folder of the startup path.
                MenuIconsList = Profile.ImageHelper.getImageScopeFromXML(fileName, out imageFilePath, "ProfileMenuIcons");
                MenuIconsImage = (Bitmap)Image.FromFile(Path.Combine(Application.StartupPath, "Skins", imageFilePath));
                ProfileIconsList = Profile.ImageHelper.getImageScopeFromXML(fileName, out imageFilePath, "ProfileIcons");
                ProfileIconsImage = (Bitmap)Image.FromFile(Path.Combine(Application.StartupPath, "Skins", imageFilePath));
                ProfileIconsExList = Profile.ImageHelper.getImageScopeFromXML(fileName, out imageFilePath, "ProfileIconsEx");
                ProfileIconsExImage = (Bitmap)Image.FromFile(Path.Combine(Application.StartupPath, "Skins", imageFilePath));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Reads each Item child of the Group root into a PorFileMenu; other element names are
        /// ignored. sort and id go through Convert.ToInt32, so a missing or non-numeric attribute
        /// throws, and the exception is passed on to IniPro, leaving the groups read so far in the
        /// list.
        /// </summary>
        private void ReadProMainIconXML()
        {
            try
            {
                string fileName = ProMainXMLPath;
                if (!File.Exists(fileName))
                    return;
                XmlDocument XMLDoc = new XmlDocument();
                // With no resolver, external references in the document are not fetched while
                // loading.
                XMLDoc.XmlResolver = null;
                XMLDoc.Load(fileName);

                // The root must be "Group", or root is null and the read throws. Every child must
                // be an element, since a comment node casts to null.
                XmlNode root = XMLDoc.SelectSingleNode("Group");
                XmlNodeList xmlDocList = root.ChildNodes;
                for (int i = 0; i < xmlDocList.Count; i++)
                {
                    XmlElement element = xmlDocList.Item(i) as XmlElement;
                    string sName = element.LocalName;
                    if (sName == "Item")
                    {
                        PorFileMenu porFileMenu = new PorFileMenu();
                        porFileMenu.title = element.GetAttribute("title");
                        porFileMenu.icon = element.GetAttribute("icon");
                        porFileMenu.Class = element.GetAttribute("type");
                        porFileMenu.sort = Convert.ToInt32(element.GetAttribute("sort"));
                        porFileMenu.id = Convert.ToInt32(element.GetAttribute("id"));
                        porFileMenu.BackColor = element.GetAttribute("BackColor");
                        porFileMenu.FontColor = element.GetAttribute("FontColor");
                        // Groups whose icon has no rectangle are dropped, which guarantees that
                        // the MenuIconsList lookups in AddProMain and CustBtn_Click find their
                        // key.
                        if (MenuIconsList.ContainsKey(porFileMenu.icon))
                        {
                            PorFileMenuRList.Add(porFileMenu);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Treats every file directly in the ProSubXMLPath directory as one profile with a Profile
        /// root holding Main and Config sections. A file that fails to parse or convert is reported
        /// by name and skipped; a missing directory is reported as a full exception and nothing is
        /// read.
        /// </summary>
        private void ReadAddSub()
        {
            try
            {
                string[] filePaths = Directory.GetFiles(ProSubXMLPath);
                for (int i = 0; i < filePaths.Length; i++)
                {
                    string fileName = filePaths[i];
                    try
                    {
                        // This return ends the whole method, not only the current file, so later
                        // files are not read.
                        if (!File.Exists(fileName))
                            return;
                        XmlDocument XMLDoc = new XmlDocument();
                        XMLDoc.XmlResolver = null;
                        XMLDoc.Load(fileName);

                        XmlNode root = XMLDoc.SelectSingleNode("Profile");
                        XmlNodeList xmlDocList = root.ChildNodes;
                        // A fresh profile per file; fields absent from Main keep their defaults.
                        ProfilesForm.ProfileIcon profileIcon = new ProfilesForm.ProfileIcon();
                        // The foreach casts each child to XmlElement, so a non-element child
                        // throws and the file is skipped by the handler below.
                        foreach (XmlElement element in xmlDocList)
                        {
                            string sName = element.LocalName;
                            if (sName == "Main")
                            {
                                XmlNodeList childs = element.ChildNodes;
                                foreach (XmlNode node in childs)
                                {
                                    XmlElement elementMain = node as XmlElement;
                                    string xmlName = elementMain.LocalName;
                                    if (xmlName == "ID")
                                    {
                                        // Empty ID, GroupID and Enabled text leaves the default;
                                        // non-empty text that does not convert throws and skips
                                        // the file.
                                        if (!string.IsNullOrEmpty(elementMain.InnerText))
                                        {
                                            profileIcon.Id = Convert.ToInt32(elementMain.InnerText);
                                        }
                                    }
                                    if (xmlName == "Name")
                                        profileIcon.Name = elementMain.InnerText;
                                    if (xmlName == "DisplayName")
                                        profileIcon.DisplayName = elementMain.InnerText;
                                    if (xmlName == "Desc")
                                        profileIcon.Description = elementMain.InnerText;
                                    if (xmlName == "GroupID")
                                    {
                                        if (!string.IsNullOrEmpty(elementMain.InnerText))
                                        {
                                            profileIcon.GroupID = Convert.ToInt32(elementMain.InnerText);
                                        }
                                    }
                                    // An icon name missing from ProfileIconsList is reported, the
                                    // rectangle stays empty, and the profile is dropped at the
                                    // ContainsKey check after the loop.
                                    if (xmlName == "IconName")
                                    {
                                        profileIcon.Icon = elementMain.InnerText;
                                        Rectangle rect = new Rectangle();
                                        try
                                        {
                                            rect = ProfileIconsList[profileIcon.Icon];
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.ToString());
                                        }
                                        profileIcon.ItemRect = rect;
                                        profileIcon.Image = ImageHelper.getImageFromImageFile(ProfileIconsImage, rect.X, rect.Y, rect.Width, rect.Height);
                                    }
                                    if (xmlName == "Format")
                                        profileIcon.Format = elementMain.InnerText;
                                    if (xmlName == "ExtName")
                                        profileIcon.ExtName = elementMain.InnerText;
                                    if (xmlName == "Enabled")
                                    {
                                        if (!string.IsNullOrEmpty(elementMain.InnerText))
                                        {
                                            // Convert.ToBoolean accepts True or False in any
                                            // letter case; other text throws.
                                            profileIcon.Enabled = Convert.ToBoolean(elementMain.InnerText);
                                        }
                                    }
                                    if (xmlName == "Type")
                                        profileIcon.Type = elementMain.InnerText;
                                    if (xmlName == "Device")
                                        profileIcon.Device = elementMain.InnerText;
                                }
                            }
                            if (sName == "Config")
                            {
                                // Each Config element replaces the list, so only the last one in a
                                // file is kept.
                                profileIcon.CusConfigList = new List<ProfilesForm.TagConfigItem>();
                                GetConfig(profileIcon.CusConfigList, element.ChildNodes);
                            }
                        }
                        // Only profiles whose icon has a rectangle are kept, so every kept profile
                        // has an image cut from ProfileIconsImage.
                        if (ProfileIconsList.ContainsKey(profileIcon.Icon))
                        {
                            PorFileSubRList.Add(profileIcon);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds one TagConfigItem per child of a Config element. Each child and each of its
        /// children must be an element, since direct casts throw otherwise, and readyOnly must be a
        /// number. Label and Description are taken only from their en_us versions, while any
        /// ListItem is taken whatever its lang; for repeated elements the last one wins.
        /// </summary>
        private void GetConfig(List<ProfilesForm.TagConfigItem> Configlist, XmlNodeList xmlNodeList)
        {
            foreach (XmlNode node in xmlNodeList)
            {
                XmlElement element = (XmlElement)node;
                ProfilesForm.TagConfigItem tagconfigitem = new ProfilesForm.TagConfigItem();
                tagconfigitem.name = element.GetAttribute("name");//name
                tagconfigitem.group = element.GetAttribute("group");
                tagconfigitem.readyOnly = Convert.ToInt32(element.GetAttribute("readyOnly"));
                tagconfigitem.displayType = element.GetAttribute("displayType");
                tagconfigitem.valueType = element.GetAttribute("valueType");
                XmlNodeList xmlNodeLists = element.ChildNodes;
                string listitem = string.Empty;
                string itemvalue = string.Empty;
                foreach (XmlNode item in xmlNodeLists)
                {
                    XmlElement subelement = (XmlElement)item;
                    if (subelement.LocalName == "Label" && subelement.GetAttribute("lang") == "en_us")
                    {
                        tagconfigitem.labels = subelement.InnerText;
                    }
                    if (subelement.LocalName == "Description" && subelement.GetAttribute("lang") == "en_us")
                    {
                        tagconfigitem.desc = subelement.InnerText;
                    }
                    if (subelement.LocalName == "DefaultValue")
                    {
                        tagconfigitem.defaultValue = subelement.InnerText;
                    }
                    if (subelement.LocalName == "ListItem" || (subelement.LocalName == "ListItem" && subelement.GetAttribute("lang") == "en_us"))
                        listitem = subelement.InnerText;
                    if (subelement.LocalName == "ListValue")
                        itemvalue = subelement.InnerText;
                }
                // A config item without ListItem still gets one list entry with empty name and
                // value.
                tagconfigitem.ListItems = new List<ProfilesForm.TListItem>();
                GetItemListValue(tagconfigitem.ListItems, listitem, itemvalue);
                Configlist.Add(tagconfigitem);
            }
        }

        /// <summary>
        /// Pairs the comma-separated names in listitem with the values in itemvalue by position.
        /// For "A,B,C" and "1,2,3" the two commas give three passes: "A"/"1", then "B"/"2", and the
        /// last pass takes the rest, "C"/"3". itemvalue must hold at least as many commas as
        /// listitem, or IndexOf returns -1 and Substring throws; extra values end up inside the
        /// last value.
        /// </summary>
        private void GetItemListValue(List<ProfilesForm.TListItem> list, string listitem, string itemvalue)
        {
            //计算逗号个数
            int commaCount = 0;
            for (int i = 0; i < listitem.Length; i++)
            {
                if (listitem[i] == ',')
                    commaCount++;
            }
            int nameStart = 0;
            int valueStart = 0;
            //截取ListItem字符串
            for (int i = 0; i < commaCount + 1; i++)
            {
                ProfilesForm.TListItem tlist = new ProfilesForm.TListItem();
                // Every pass but the last cuts up to the next comma and moves the start just past
                // it.
                if (i < commaCount)
                {
                    tlist.m_strName = listitem.Substring(nameStart, listitem.IndexOf(",", nameStart) - nameStart);
                    nameStart = listitem.IndexOf(",", nameStart) + 1;
                    tlist.m_strValue = itemvalue.Substring(valueStart, itemvalue.IndexOf(",", valueStart) - valueStart);
                    valueStart = itemvalue.IndexOf(",", valueStart) + 1;
                }
                else
                {
                    tlist.m_strName = listitem.Substring(nameStart, listitem.Length - nameStart);
                    tlist.m_strValue = itemvalue.Substring(valueStart, itemvalue.Length - valueStart);
                }
                list.Add(tlist);
            }
        }


        /// <summary>
        /// 添加上/下位菜单
        /// </summary>
        public void AddProMain()
        {
            // Builds from the Temp list, so only groups chosen in the customize dialog appear; the
            // icon is cut from the group sprite sheet by its rectangle.
            foreach (PorFileMenu menu in TempPorFileMenuRList)
            {
                Rectangle rect = MenuIconsList[menu.icon];
                Bitmap imageIcon = ImageHelper.getImageFromImageFile(MenuIconsImage, rect.X, rect.Y, rect.Width, rect.Height);
                Profilesform.ItemMenuAdd(imageIcon, menu.title, menu.Class, menu.id);
            }
        }

        /// <summary>
        /// 添加下位菜单图标
        /// </summary>
        public void AddSub()
        {
            foreach (ProfilesForm.ProfileIcon profile in TempPorFileSubRList)
            {
                Profilesform.SubIcon(profile, 1);
            }
        }

        /// <summary>
        /// Lazily yields the loaded profiles whose GroupID equals a group's id, in load order, from
        /// the full list regardless of what is shown.
        /// </summary>
        public IEnumerable<ProfilesForm.ProfileIcon> FileSubRList(int groupId)
        {
            foreach (ProfilesForm.ProfileIcon profile in PorFileSubRList)
            {
                if (profile.GroupID != groupId)
                    continue;
                yield return profile;
            }
        }
        #endregion
        #region 显示添加删除菜单
        /// <summary>
        /// Makes the Temp lists start as the full lists; it adds to whatever the Temp lists already
        /// hold.
        /// </summary>
        private void CopyList(List<PorFileMenu> menus, List<ProfilesForm.ProfileIcon> profiles)
        {
            foreach (PorFileMenu menu in menus)
            {
                TempPorFileMenuRList.Add(menu);
            }
            foreach (ProfilesForm.ProfileIcon profileIcon in profiles)
            {
                TempPorFileSubRList.Add(profileIcon);
            }
        }

        /// <summary>
        /// Closes the drop-down and opens a Customize dialog with one tree node per loaded group
        /// and one child per profile in it. A profile starts checked when it is currently shown or
        /// its Id equals the dialog's SubTag.
        /// </summary>
        private void CustBtn_Click(object sender, EventArgs e)
        {
            Close();
            Customize customize = new Customize(Profilesform.OldSubTag);
            customize.treeView1.Nodes.Clear();
            customize.imageList1.Images.Clear();
            foreach (PorFileMenu menu in PorFileMenuRList)
            {
                Rectangle rect = MenuIconsList[menu.icon];
                Bitmap imageIcon = ImageHelper.getImageFromImageFile(MenuIconsImage, rect.X, rect.Y, rect.Width, rect.Height);
                customize.imageList1.Images.Add(menu.id.ToString(), imageIcon);
                // The image index id - 1 matches the image just added only when group ids run 1,
                // 2, 3 in file order, since each image goes in at the next index.
                TreeNode menuNode = customize.treeView1.Nodes.Add(menu.id.ToString(), menu.title, menu.id - 1);
                menuNode.Tag = menu;
                menuNode.SelectedImageIndex = menu.id - 1;
                menuNode.StateImageIndex = 0;
                foreach (ProfilesForm.ProfileIcon profile in FileSubRList(menu.id))
                {
                    TreeNode profileNode = menuNode.Nodes.Add("", profile.Name, -2);
                    profileNode.Tag = profile;
                    profileNode.ImageKey = "无";
                    profileNode.SelectedImageKey = "无";
                    profileNode.StateImageIndex = 0;

                    if (profile.Id == customize.SubTag)
                    {
                        profileNode.Checked = true;
                        profileNode.StateImageIndex = 1;
                        menuNode.StateImageIndex = 1;
                        customize.CheckNodes(profileNode);
                    }

                    // This test also covers the SubTag case above, so its outcome decides the
                    // final checked state of each child.
                    if (TempPorFileSubRList.Contains(profile) || profile.Id == customize.SubTag)
                    {
                        profileNode.Checked = true;
                        profileNode.StateImageIndex = 1;
                        menuNode.StateImageIndex = 1;
                        customize.CheckNodes(profileNode);
                    }
                    else
                    {
                        profileNode.Checked = false;
                        profileNode.StateImageIndex = 0;
                        menuNode.StateImageIndex = 0;
                        customize.CheckNodes(profileNode);
                    }
                }
            }
            customize.ShowDialog();
            // On OK the Temp lists are rebuilt from the tree: a group is kept when checked or with
            // state image 2, and a profile when checked or when it is the SubTag profile, whose
            // group is then added if missing. Contains on the PorFileMenu struct compares field
            // values.
            if (customize.DialogResult == DialogResult.OK)
            {
                TempPorFileMenuRList.Clear();
                TempPorFileSubRList.Clear();
                foreach (TreeNode menuNode in customize.treeView1.Nodes)//重置
                {
                    if (menuNode.Checked || menuNode.StateImageIndex == 2)
                        TempPorFileMenuRList.Add((PorFileMenu)menuNode.Tag);
                    foreach (TreeNode profileNode in menuNode.Nodes)
                    {
                        ProfilesForm.ProfileIcon profile = (ProfilesForm.ProfileIcon)profileNode.Tag;
                        if (profileNode.Checked || profile.Id == customize.SubTag)
                        {
                            TempPorFileSubRList.Add(profile);
                            if (profile.Id == customize.SubTag && !TempPorFileMenuRList.Contains((PorFileMenu)menuNode.Tag))
                            {
                                TempPorFileMenuRList.Add((PorFileMenu)menuNode.Tag);
                            }
                        }
                    }
                }
                // ItesClear runs before AddProMain and AddSub, which only add items.
                Profilesform.ItesClear();
                AddProMain();
                AddSub();
            }
            // The dialog is disposed whether or not it returned OK.
            customize.Dispose();
        }

        /// <summary>
        /// Stores the clicked profile's Id in the Tag of the control given to ShowE; virtual, so a
        /// subclass can replace it.
        /// </summary>
        public virtual void Profilesform_SubClick(ProfilesForm.ProfileIcon e)
        {
            _control.Tag = e.Id;
        }
        #endregion

        #region 菜单容器创建
        /// <summary>
        /// Throws ArgumentException for a null control.
        /// </summary>
        private void CreateHost(Control control)
        {
            if (control == null)
            {
                throw new ArgumentException("control");
            }
            _controlHost = new ToolStripControlHost(control, "popupControlHost");
            // AutoSize is off so the host keeps the size set for it instead of measuring the form.
            _controlHost.AutoSize = false;
            _controlHost.Padding = Padding.Empty;
            _controlHost.Margin = Padding.Empty;
            // With the padding cleared in the constructor, this sizes the drop-down to the form.
            this.Size = new Size(control.Size.Width + this.Padding.Horizontal, control.Size.Height +
                this.Padding.Vertical);
            this.Items.Add(_controlHost);
            // The form's height follows its rows; Mono's host neither follows a resized control as
            // .NET's does nor moves it back from the centre of its first size.
            _controlHost.ControlAlign = ContentAlignment.TopLeft;
            // Each resize of the form copies its size to the host.
            control.Resize += delegate { _controlHost.Size = control.Size; };
        }

        #endregion
        #region 菜单显示
        /// <summary>
        /// 显示下拉菜单容器
        /// </summary>
        /// 
        /// <param name="position">
        /// 指定在控件客户区坐标系中显示下拉菜单容器的位置，也就是下拉菜单容器的左上角。
        /// </param>
        public void ShowE(Control control, Point position, int SubTag = -1)
        {
            // ShowE must run before a profile click reaches Profilesform_SubClick, since that
            // handler writes to this control.
            _control = control;
            // OldSubTag is later passed to the Customize dialog; the default is -1.
            _ProfilesForm.OldSubTag = SubTag;
            this.Show(control, position);
            _ProfilesForm.Focus();
        }
        #endregion

        /// <summary>
        /// A value type: copies are independent, and List.Contains compares all fields. Class holds
        /// the type attribute; sort is stored but not used to order anything here.
        /// </summary>
        public struct PorFileMenu
        {
            public int id;
            public string title;
            public string icon;
            public string Class;
            public string BackColor;
            public string FontColor;
            public int sort;
        }
    }
}
