/*
 * Builds the site's HTML pages from template files on disk. Each public method reads a template
 * and expands its include tags, then passes the text to StaticGenerated.Replace with an id and
 * page numbers. The result is either written to a .html file or returned as a string for the
 * caller to output. Templates are found under ~/template/ plus the Template setting, and are read
 * and written with the Encode setting. Batch methods loop over records from the Articles and Menu
 * business classes and collect failures into one message string. The class keeps no fields, and
 * every call depends on HttpContext.Current for path mapping.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Configuration;
using System.Web.SessionState;
using System.Web;
using CALRELIO.BLL;

namespace CALRELIO.Assist
{
    /// <summary>
    /// Every method is an entry point or a helper for one page kind: home, article, article list,
    /// message board, order or search.
    /// </summary>
    public class DynamicPages
    {
        /// <summary>
        /// 生成首页
        /// </summary>
        /// <returns></returns>
        public bool StaticIndex()
        {
            // The StaIndex setting names the home template; "" means the read failed, because
            // GetTemplateReaderHelper turns any error into "".
            string TemplateStr = GetTemplateReader(ConfigurationManager.AppSettings["StaIndex"]);
            if (TemplateStr != "")
            {
                // Replace gets an empty id, page 0 and page count 1, and the page is written as
                // index.html in the site root ("~/") rather than the configured output directory.
                if( GetTemplateWriter(Replace(TemplateStr, "", 0, 1), "index", "~/"))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// 生成首页为ASPX的首页
        /// </summary>
        /// <returns></returns>
        public string StaticIndexToAspx()
        {
            string TemplateStr = GetTemplateReader(ConfigurationManager.AppSettings["StaIndex"]);
            if (TemplateStr != "")
            {
	            // Produces the same text StaticIndex would save, but returns it so an .aspx page
	            // can emit it directly.
	            return Replace(TemplateStr, "", 0, 1);
            }
            else
                return "";
        }

        #region 生成文章
        /// <summary>
        /// 生成全部文章
        /// </summary>
        public string StaticArtALl()
        {
            Articles bll = new Articles();
            // The filter excludes articles whose types is 4.
            List<Model.Articles> dt = bll.GetModelList("types!=4");
            string ErrStr = "";
            for (int i = 0; i < dt.Count; i++)
            {
                // Each article is generated on its own, so a failure only appends a message and
                // the loop carries on with the rest.
                if (!StaticArtAlone(dt[i].id))
                {
                    // Messages are joined with no separator, e.g. failures for titles A and B give
                    // "文章：A生成失败文章：B生成失败".
                    ErrStr += "文章：" + dt[i].title + "生成失败";
                }
            }
            if (ErrStr == "")
            {
                return "全部文章生成成功";
            }
            else
            {
                return ErrStr;
            }
        }
        /// <summary>
        /// 以菜单生成 文章
        /// </summary>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public string StaticArtForMenu(String MenuId)
        {
            Articles bll = new Articles();
            int MenuNumber;
            // A non-numeric MenuId leaves MenuNumber at 0, so the query then filters on menuid=0.
            int.TryParse(MenuId, out MenuNumber);
            // Only articles directly in this menu are generated; child menus are not included,
            // unlike the list page count.
            List<Model.Articles> dt = bll.GetModelList("menuid=" + MenuNumber);
            string ErrStr = "";
            //生成简单文章和图片文章
            for (int i = 0; i < dt.Count; i++)
            {
                if (!StaticArtAlone(dt[i].id))
                {
                    ErrStr += "文章：" + dt[i].title;
                }
            }
            if (ErrStr == "")
            {
                return "生成成功";
            }
            else
            {
                // The failed titles sit between fixed text, e.g. "生成失败,其中：文章：A生成失败，其他生成成功。".
                return "生成失败,其中：" + ErrStr + "生成失败，其他生成成功。";
            }
        }
        /// <summary>
        /// 生成文章为ASPX格式
        /// </summary>
        /// <param name="ArtId"></param>
        /// <returns></returns>
        public string StaticArtAloneToAspx(int ArtId)
        {
            // Id 0 means "no article" and returns "" without querying the database.
            if (ArtId == 0)
            {
                return "";
            }
            else
            {
                Articles Artbll = new Articles();
                Model.Articles Artmodel = Artbll.GetModel(ArtId);
                string TemplateStr = "";
                if (Artmodel == null)
                {
                    return "";
                }
                else
                {
                    Menu Menubll = new Menu();
                    // An article with no menu looks up menu 0, which does not exist, so it returns "".
                    Model.Menu Menumodel = Menubll.GetModel(Artmodel.menuid ?? 0);
                    if (Menumodel == null)
                    {
                        return "";
                    }
                    else
                    {
                        // A type 4 menu ignores its own article template. An empty templateart is
                        // turned into null as well, so the switch falls back to the configured
                        // default for the article's type.
                        string TemplateName = Menumodel.Types == 4 ? "" : Menumodel.templateart;
                        if (TemplateName == "")
                        {
                            TemplateName = null;
                        }
                        // Types "1", "2" and "3" each have a default template setting
                        // (StaArticles, StaPicArtclies, StaSrtAlone), and a non-empty menu
                        // template overrides all three; any other type leaves TemplateStr as "",
                        // so the method returns "".
                        switch (Artmodel.types)
                        {
                            case "1":
                                TemplateStr = GetTemplateReader(TemplateName == null ? ConfigurationManager.AppSettings["StaArticles"] : TemplateName);
                                break;
                            case "2":
                                TemplateStr = GetTemplateReader(TemplateName == null ? ConfigurationManager.AppSettings["StaPicArtclies"] : TemplateName);
                                break;
                            case "3":
                                TemplateStr = GetTemplateReader(TemplateName == null ? ConfigurationManager.AppSettings["StaSrtAlone"] : TemplateName);
                                break;
                            default:
                                GetTemplateReader(ConfigurationManager.AppSettings["StaArticles"]);
                                break;
                        }
                    }
                }
                if (TemplateStr != "")
                {
                    // For article pages Replace receives the article id with current page -1 and
                    // page count 0.
                    return Replace(TemplateStr,ArtId.ToString(),-1 ,0);
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 生成一篇文章
        /// </summary>
        /// <param name="ArtId"></param>
        /// <returns></returns>
        public bool StaticArtAlone(int ArtId)
        {
            // This follows the same lookup chain as StaticArtAloneToAspx, but a missing article,
            // menu or template yields false, and the page is written to disk instead of returned.
            if (ArtId == 0)
            {
                return false;
            }
            else
            {
                Articles Artbll = new Articles();
                Model.Articles Artmodel=Artbll.GetModel(ArtId);
                string TemplateStr="";
                if (Artmodel == null)
                {
                    return false;
                }
                else
                {
                    Menu Menubll = new Menu();
                    Model.Menu Menumodel = Menubll.GetModel(Artmodel.menuid ?? 0);
                    if (Menumodel == null)
                    {
                        return false;
                    }
                    else
                    {
                        string TemplateName=Menumodel.Types==4?"":Menumodel.templateart;
                        if (TemplateName == "")
                        {
                            TemplateName = null;
                        }
                        switch (Artmodel.types)
                        {
                            case "1":
                                TemplateStr = GetTemplateReader(TemplateName == null? ConfigurationManager.AppSettings["StaArticles"]:TemplateName);
                                break;
                            case "2":
                                TemplateStr = GetTemplateReader(TemplateName == null ? ConfigurationManager.AppSettings["StaPicArtclies"] : TemplateName);
                                break;
                            case "3":
                                TemplateStr = GetTemplateReader(TemplateName == null ? ConfigurationManager.AppSettings["StaSrtAlone"] : TemplateName);
                                break;
                            default:
                                GetTemplateReader(ConfigurationManager.AppSettings["StaArticles"]);
                                break;
                        }
                    }
                }
                if (TemplateStr != "")
                {
                   // An empty output directory selects the OutputDirectory setting, and the file
                   // is named menuid_articleid.html, e.g. article 37 in menu 5 becomes 5_37.html;
                   // a null menuid concatenates as "", giving _37.html.
                   if( GetTemplateWriter(Replace(TemplateStr,ArtId.ToString(),-1 ,0), Artmodel.menuid+"_"+ArtId, ""))
                   {
                       return true;
                   }
                    else
                       return false;
                }
                else
                    return false;
            }
        }
        #endregion

        #region 生成文章列表
        /// <summary>
        /// 生成全部菜单的文章列表
        /// </summary>
        /// <returns></returns>
        public string StaticMenu_All()
        {
            Menu bll = new Menu();
            // Only menus of type 1 or 2 are processed, and ids 1 and 2 are skipped.
            List<Model.Menu> dt = bll.GetModelList("types in (1,2) and id!=1 and id!=2");
            string ErrorStr="";
            string ErrorStrSingle="";
            for (int i = 0; i < dt.Count; i++)
            {
                ErrorStrSingle = StaticMenu_ArtList(dt[i].Id.ToString());
                // Any result other than the exact success text counts as failure; that text is the
                // menu id, repeated once per failed page, and is appended to ErrorStr.
                if (ErrorStrSingle != "生成成功")
                {
                    ErrorStr += ErrorStrSingle;
                }
            }
            if (ErrorStr == "")
            {
                return "生成成功";
            }
            else
            {
                return ErrorStr;
            }
        }
        /// <summary>
        /// 生成菜单的文章列表
        /// </summary>
        /// <param name="Menuid"></param>
        /// <returns></returns>
        public string StaticMenu_ArtList(string Menuid)
        {
            Articles bll=new Articles();
            int CountPage;
            int MenuNumber;
            int.TryParse(Menuid, out MenuNumber);
            // The count covers the menu's own articles plus those of its direct children
            // (fathermenuid), one level deep only.
            int ArtCount = bll.GetRecordCount("menuid in (select id from menu where fathermenuid=" + MenuNumber + " or id=" + MenuNumber + ")");
            // ArtList must be a positive integer: int.Parse throws on a missing or non-numeric
            // setting, and 0 would throw on the division.
            int PageSize = int.Parse(ConfigurationManager.AppSettings["ArtList"]);
            // This is a ceiling division, e.g. 23 articles with ArtList 10 gives 23/10 = 2,
            // remainder 3, so 3 pages.
            CountPage = ArtCount / PageSize;
            int yushu= ArtCount % PageSize;
            if (yushu != 0)
            {
                CountPage++;
            }
            // With no articles the count is forced to 1, so an empty first list page is still
            // written.
            if (CountPage==0)
            {
                CountPage++;
            }
            string ErrorArt = "";
            for (int i = 0; i < CountPage; i ++)
            {
                // Page indexes here start at 0, and each failed page appends the menu id again,
                // e.g. two failed pages of menu 7 give "77".
                if (!StaticMenu_ArtList_Single(Menuid,i, CountPage))
                {
                    ErrorArt += Menuid;
                }
            }
            if (ErrorArt != "")
            {
                return ErrorArt;
            }
            else
            {
                return "生成成功";
            }
        }
        /// <summary>
        /// 静态文章列表 生成的方法
        /// </summary>
        /// <param name="MenuId"></param>
        /// <param name="CountPage"></param>
        /// <returns></returns>
        private bool StaticMenu_ArtList_Single(string MenuId, int CurrentPage, int CountPage)
        {
            if (MenuId == "")
            {
                return false;
            }
            else
            {
                Menu bll = new Menu();
                Model.Menu mode = bll.GetModel(int.Parse(MenuId));
                string TemplateStr = "";
                // Type 1 menus use the StaListArt default and every other type uses StaListPic; a
                // non-empty templatelist on the menu overrides either.
                if (mode.Types == 1)
                {
                    TemplateStr = GetTemplateReader(mode.templatelist == "" ? ConfigurationManager.AppSettings["StaListArt"] : mode.templatelist);
                }
                else
                {
                    TemplateStr = GetTemplateReader(mode.templatelist == ""?ConfigurationManager.AppSettings["StaListPic"]:mode.templatelist);
                }
                string ListName = "";
                if (TemplateStr != "")
                {
                    // The first page is written as {MenuId}.html and later ones as
                    // {MenuId}__{index}.html, e.g. menu 7 at index 2 becomes 7__2.html.
                    ListName = CurrentPage == 0 ? "" : "__" + CurrentPage;
                    // Replace receives the page number counted from 1 (CurrentPage+1) together
                    // with the total page count.
                    if (GetTemplateWriter(Replace(TemplateStr, MenuId, CurrentPage+1, CountPage), MenuId + ListName, ""))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// 生成文章列表
        /// </summary>
        /// <returns></returns>
        public string StaticMenu_ArtList_SingleToAspx(string MenuId, int CurrentPage)
        {
            if (MenuId == "")
            {
                return "";
            }
            else
            {
                Menu bll = new Menu();
                // Template selection matches StaticMenu_ArtList_Single.
                Model.Menu mode = bll.GetModel(int.Parse(MenuId));
                string TemplateStr = "";
                if (mode.Types == 1)
                {
                    TemplateStr = GetTemplateReader(mode.templatelist == "" ? ConfigurationManager.AppSettings["StaListArt"] : mode.templatelist);
                }
                else
                {
                    TemplateStr = GetTemplateReader(mode.templatelist == "" ? ConfigurationManager.AppSettings["StaListPic"] : mode.templatelist);
                }
                int CountPage;
                if (TemplateStr != "")
                {
                    Articles artbll = new Articles();
                    // The page count is computed the same way as in StaticMenu_ArtList, except
                    // that MenuId goes into the query as the raw string rather than a parsed
                    // number.
                    int ArtCount = artbll.GetRecordCount("menuid in (select id from menu where fathermenuid=" + MenuId + " or id=" + MenuId + ")");
                    int PageSize = int.Parse(ConfigurationManager.AppSettings["ArtList"]);
                    CountPage = ArtCount / PageSize;
                    int yushu = ArtCount % PageSize;
                    if (yushu != 0)
                    {
                        CountPage++;
                    }
                    if (CountPage == 0)
                    {
                        CountPage++;
                    }
                    // Unlike StaticMenu_ArtList_Single, CurrentPage reaches Replace exactly as the
                    // caller passed it, with no 1 added.
                    return Replace(TemplateStr, MenuId, CurrentPage, CountPage);
                }
                else
                    return "";
            }
        }
        #endregion

        #region 生成留言板
        /// <summary>
        /// 生成留言板
        /// </summary>
        /// <returns></returns>
        public bool StaticMessageBoard()
        {
            // The MessageBoard setting names the template, and the page is saved as
            // ~/MessageBoard.html.
            string TemplateStr = GetTemplateReader(ConfigurationManager.AppSettings["MessageBoard"]);
            if (TemplateStr != "")
            {
                if (GetTemplateWriter(Replace(TemplateStr, "", 0, 1), "MessageBoard", "~/"))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        #region 在线下单
        /// <summary>
        /// 在线下单
        /// </summary>
        /// <returns></returns>
        public bool StaticProductOrder()
        {
            // The ProductOrder setting names the template, and the page is saved as
            // ~/ProductOrder.html.
            string TemplateStr = GetTemplateReader(ConfigurationManager.AppSettings["ProductOrder"]);
            if (TemplateStr != "")
            {
                if (GetTemplateWriter(Replace(TemplateStr, "", 0, 1), "ProductOrder", "~/"))
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// 生成搜索
        /// </summary>
        /// <param name="KeyWords"></param>
        /// <returns></returns>
        public string  StaticSearch(string KeyWords)
        {
            string TemplateStr = GetTemplateReader(ConfigurationManager.AppSettings["Search"]);
            if (TemplateStr != "")
            {
                // The keywords are passed to Replace in the id position, and the page is returned
                // rather than saved, because DynamicGetTemplateWriter hands back its input
                // unchanged.
                return DynamicGetTemplateWriter(Replace(TemplateStr, KeyWords, 0, 1));
            }
            else
                return "";
        }
        #endregion

        #region 模板动作


        /// <summary>
        /// 读取出模板文件
        /// </summary>
        /// <param name="TemplateName">模板名称,如index.html</param>
        /// <returns>返回读取的模板内容，在替换前的内容，返回到页面则为标签</returns>
        private string GetTemplateReader(string TemplateName)
        {
            string TemplateStr = GetTemplateReaderHelper(TemplateName);
            // Includes are expanded in the order head, foot, yingxiao, and each check scans the
            // combined text. A {includefoot} inside hand.html is therefore expanded too, but a
            // {includehand} inside foot.html stays as literal text.
            if (TemplateStr.IndexOf("{includehand}")!=-1)
            {
                // String.Replace swaps every occurrence of the tag, not only the first one.
                TemplateStr = TemplateStr.Replace("{includehand}", GetTemplateReaderHelper("hand.html"));
            }
            if (TemplateStr.IndexOf("{includefoot}") != -1)
            {
                TemplateStr = TemplateStr.Replace("{includefoot}", GetTemplateReaderHelper("foot.html"));
            }
            if (TemplateStr.IndexOf("{includeyingxiao}") != -1)
            {
                TemplateStr = TemplateStr.Replace("{includeyingxiao}", GetTemplateReaderHelper("yingxiao.html"));
            }
            // Every template that was read gets the same footer block appended after include
            // expansion, so each generated page ends with it exactly once, even when the template
            // has no include tags; a template that could not be read stays "".
            return TemplateStr == "" ? TemplateStr : TemplateStr.Insert(TemplateStr.Length, "<div align='center'><p>本网页使用<a href='http://www.sitebuilder.example' target='_blank' title=' 建站系统，sitebuilder，Sqlitecms，netcms'>建站系统(SiteBuilder)</a>内核编译,安全，快速。</p></div>");
        }
        public string GetTemplateReaderHelper(string TemplateName)
        {
            // The parts are concatenated with no separator, so the Template setting must end with
            // a slash, e.g. "default/" + "index.html" gives ~/template/default/index.html.
            string TemplateDir = HttpContext.Current.Server.MapPath("~/template/" + ConfigurationManager.AppSettings["Template"]  + TemplateName);
            // This sits outside the try, so an unknown Encode value throws to the caller instead
            // of returning "".
            Encoding myEncoding = Encoding.GetEncoding(ConfigurationManager.AppSettings["Encode"]);

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(TemplateDir, myEncoding);
                return reader.ReadToEnd();
            }
            catch
            {
                // Any read error, such as a missing file or denied access, becomes "", and every
                // caller treats that as "no template".
                return "";
            }
            finally
            {
                // The finally block closes the reader even after the return inside the try has
                // run.
                if (reader != null) reader.Close();
            }
        }
        /// <summary>
        /// 实时输出到页面
        /// </summary>
        /// <param name="WriterStr"></param>
        /// <returns></returns>
        protected string DynamicGetTemplateWriter(string WriterStr)
        {
            return WriterStr;
        }
        /// <summary>
        /// 把字符串写到磁盘
        /// </summary>
        /// <param name="WriterStr">把什么字符串写到磁盘</param>
        /// <param name="FileName">写到磁盘的文件名</param>
        /// <param name="OutputDirectory">存储的文件路径</param>
        /// <returns></returns>
        protected bool GetTemplateWriter(string WriterStr, string FileName, string OutputDirectory)
        {
            StreamWriter writer = null;
            // Files are written in the same Encode setting used to read the templates, so the
            // output keeps the template's byte form.
            Encoding myEncoding = Encoding.GetEncoding(ConfigurationManager.AppSettings["Encode"]);
            try
            {
                // An empty OutputDirectory argument selects the OutputDirectory setting. The file
                // name and ".html" are appended directly to the mapped path, and passing false
                // overwrites any existing file.
                writer = new StreamWriter(HttpContext.Current.Server.MapPath(OutputDirectory == "" ? ConfigurationManager.AppSettings["OutputDirectory"] : OutputDirectory)
                        + FileName + ".html", false, myEncoding);
                writer.Write(WriterStr);
                writer.Flush();
                writer.Close();
                return true;
            }
            catch
            {
                // Any exception from creating or writing the file is reported as false, and
                // generation callers then record that page as failed.
                return false;
            }
        }
        /// <summary>
        /// 替换所有的标签
        /// </summary>
        /// <param name="TemplateStr">替换之前的模板字符串</param>
        /// <param name="CurrentPage">当前的页码</param>
        /// <param name="CountPage">共有多少页</param>
        /// <returns>返回替换之后的字符串</returns>
        public string Replace(string TemplateStr, string id, int CurrentPage, int CountPage)
        {
            // Each call creates a new StaticGenerated, so no replacement state carries over
            // between pages.
            return new StaticGenerated().Replace(TemplateStr, id, CurrentPage, CountPage);
        }
        /// <summary>
        /// 标签替换方法. [栏目|内容】_[名称]_[dbo.]名称. ? [|gif|jpg]
        /// </summary>
        /// <param name="lbl"></param>
        /// <returns></returns>
        private string LblReplaceMethod(string lbl, string id,int CurrentPage, int CountPage)
        {
            // Delegates to StaticGenerated for a single label, using the same id and page
            // arguments as Replace.
            return new StaticGenerated().LblReplaceMethod(lbl, id, CurrentPage, CountPage); 
        }
        /// <summary>
        /// 标签静态分离
        /// [栏目|内容|读取|菜单?]_[名称]_[名称]?参数(菜单参数) ? [.gif|.jpg|.bmp|.png|.swf|.ico]
        /// </summary>
        /// <param name="lblName"></param>
        /// <returns></returns>
        private string ReplaceHelper(string lblName)
        {
            // Delegates label splitting to StaticGenerated.
            return new StaticGenerated().ReplaceHelper(lblName);
        }
        #endregion
    }


}
