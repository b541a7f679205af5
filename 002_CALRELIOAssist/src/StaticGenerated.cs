/*
 * Builds static HTML pages from template files. Each generator reads a template through
 * GetTemplateReader, which splices in the shared include files. Replace then finds every {atulu
 * ... /} tag and LblReplaceMethod turns each one into content through LblHelper or ReplaceHelper.
 * GetTemplateWriter writes the result as FileName.html. Fixed pages go to "~/" and pass id "",
 * page 0 and count 1 to Replace. Article pages pass the article id with page -1, and list pages
 * pass the menu id with a 1-based page and the page count, which the tag handlers receive.
 * Failures surface as false or as message strings, never as exceptions from the template layer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace CALRELIO.Assist
{
    #region ================================页面生成类======================================
    public class StaticGenerated
    {
        #region 后台静态页面生成方法 Staticlogin Staticreg StaticIndex

        public bool Staticlogin()
        {
            //登陆页面html获得

            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["Stalogin"]);

            // An empty template means the read failed, since GetTemplateReaderHelper returns "" on
            // any error.
            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回


                if (GetTemplateWriter(strandValue, "login", "~/"))
                {
                    return true;
                }
                else
                    return false;

            }
            else
                return false;

        }
        public bool StaticReg()
        {

            //注册页面html获得

            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["StaReg"]);

            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回


                if (GetTemplateWriter(strandValue, "reg", "~/"))
                {
                    return true;
                }
                else
                    return false;

            }
            else
                return false;

        }
        public bool StaticIndex()
        {
            //首页html获得

            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["StaIndex"]);

            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回


                if (GetTemplateWriter(strandValue, "index", "~/"))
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

        #region  文章 栏目 生成方法 StaticArtALl  StaticArtForMenu  StarticArt StaticMenu_All StaticMenu_ArtList StaticMenu_Pic

        #region  文章生成方法

        /// <summary>
        /// 全部文章生成
        /// </summary>
        public string StaticArtALl()
        {
            CALRELIO.BLL.Articles articlelist = new CALRELIO.BLL.Articles();
            // Every article except those with types 4 is generated.
            List<CALRELIO.Model.Articles> artlist = articlelist.GetModelList("types!=4");
            string errArtName = "";
            for (int i = 0; i < artlist.Count; i++)
            {
                if (!StaticArtAlone(artlist[i].id))
                {
                    // Failures are appended one after another into a single message, and the loop
                    // carries on with the remaining articles.
                    errArtName += "文章：" + artlist[i].title + "生成失败";
                }
            }
            if (errArtName == "")
            {
                return "全部文章生成成功";
            }
            else
            {
                return errArtName;
            }
        }

        /// <summary>
        /// 栏目文章生成
        /// </summary>
        public string StaticArtForMenu(string MenuId)
        {
            CALRELIO.BLL.Articles articlelist = new CALRELIO.BLL.Articles();
            int menuIdValue;
            // A non-numeric MenuId leaves menuIdValue at 0, so the query becomes "menuid=0".
            int.TryParse(MenuId, out menuIdValue);
            List<CALRELIO.Model.Articles> artlist = articlelist.GetModelList("menuid=" + menuIdValue);
            string errArtName = "";
            for (int i = 0; i < artlist.Count; i++)
            {
                if (!StaticArtAlone(artlist[i].id))
                {
                    errArtName += "文章：" + artlist[i].title;
                }
            }
            if (errArtName == "")
            {
                return "生成成功";
            }
            else
            {
                return "生成失败,其中：" + errArtName + "生成失败，其他生成成功。";
            }
        }

        /// <summary>
        /// 根据ID 生成单一页面
        /// </summary>
        public bool StaticArtAlone(int ArtId)
        {
            // Id 0 is treated as no article.
            if (ArtId == 0)           //文章id是否为空，为空则退出方法
            {
                return false;
            }
            else
            {
                CALRELIO.BLL.Articles artmodelhelper = new CALRELIO.BLL.Articles();

                CALRELIO.Model.Articles artmodel = artmodelhelper.GetModel(ArtId);                 //在数据库中根据ID获得文章模型对象
                string ahtml = "";            //html字符串

                if (artmodel == null)          //文章模型是否为空，为空则退出方法
                {
                    return false;
                }
                else
                {
                    CALRELIO.BLL.Menu menumodelhelper = new CALRELIO.BLL.Menu();
                    // A null menuid looks up menu 0.
                    CALRELIO.Model.Menu menumodel = menumodelhelper.GetModel(artmodel.menuid ?? 0);         //在数据库中根据文章的menuid获得栏目模型对象  
                    if (menumodel == null)
                    {
                        return false;
                    }
                    else
                    {
                        // A menu of types 4 never supplies its own template. An empty template
                        // name becomes null so the switch falls back to the matching app setting.
                        string tempateurl = menumodel.Types == 4 ? "" : menumodel.templateart;               //根据栏目模型获得 模版地址，排除单页面栏目
                        if (tempateurl == "")
                            tempateurl = null;
                        // Article types "1", "2" and "3" pick the plain, picture and single-page
                        // templates.
                        switch (artmodel.types)                                            //根据文章类型  获得文章模版
                        {
                            case "1": ahtml = GetTemplateReader(tempateurl == null ? System.Configuration.ConfigurationManager.AppSettings["StaArticles"] : tempateurl); break; //生成文章内容模版
                            case "2": ahtml = GetTemplateReader(tempateurl == null ? System.Configuration.ConfigurationManager.AppSettings["StaPicArtclies"] : tempateurl); break;  //生成图片文章模版
                            case "3": ahtml = GetTemplateReader(tempateurl == null ? System.Configuration.ConfigurationManager.AppSettings["StaSrtAlone"] : tempateurl); break;//生成单页面
                            // Here the read result is not stored, so ahtml stays "" and the method
                            // returns false for any other type.
                            default: GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["StaArticles"]); break;
                        }
                        if (ahtml != "")
                        {
                            ahtml = Replace(ahtml, ArtId.ToString(), -1, 0);                        //在获得的HTML中匹配Lbl替换为指定数据
                            // The output file is menuid_articleid, e.g. menu 5 and article 42 give
                            // "5_42.html", written to the OutputDirectory setting.
                            if (GetTemplateWriter(ahtml, artmodel.menuid + "_" + ArtId, ""))          //HTML生成并返回路径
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
            }
        }


        #endregion

        #region  栏目生成方法

        /// <summary>
        /// 栏目文章生成全站栏目
        /// </summary>
        public string StaticMenu_All()
        {
            CALRELIO.BLL.Menu menulist = new CALRELIO.BLL.Menu();
            // Only menus of types 1 or 2 are included, and ids 1 and 2 are excluded.
            List<CALRELIO.Model.Menu> artlist = menulist.GetModelList("types in (1,2) and id!=1 and id!=2");
            string errMenuName = "";
            string mes = "";
            for (int i = 0; i < artlist.Count; i++)
            {
                mes = StaticMenu_ArtList(artlist[i].Id.ToString());
                if (mes != "生成成功")
                {
                    // StaticMenu_ArtList returns the menu id once per failed page, so failures
                    // pile up as concatenated ids, e.g. "77" for two failed pages of menu 7.
                    errMenuName += mes;
                }
            }
            if (errMenuName == "")
            {
                return "生成成功";
            }
            else
            {
                return errMenuName;
            }
        }


        /// <summary>
        /// 栏目文章列表生成
        /// </summary>
        public string StaticMenu_ArtList(string Menuid)
        {
            CALRELIO.BLL.Articles artservice = new CALRELIO.BLL.Articles();
            int menuIdValue;
            int.TryParse(Menuid, out menuIdValue);
            // The count covers the menu itself and its direct children (fathermenuid), so a
            // parent's list spans its child menus' articles.
            int num = artservice.GetRecordCount("menuid in (select id from menu where fathermenuid=" + menuIdValue + " or id=" + menuIdValue + ")");  //求全部文章数量

            int pagesize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ArtList"]); //求每页数量

            // Ceiling division, e.g. 23 articles at 10 per page give 2 remainder 3, so 3 pages.
            int pagecount = num / pagesize;                           //求页数

            int remaind = num % pagesize;                             //余数

            if (remaind != 0)
            {
                pagecount = pagecount + 1;
            }
            // A menu with no articles still gets one (empty) list page.
            if (pagecount == 0)                                      ///保障至少有个页面。防止页面没有的情况
            {
                pagecount = pagecount + 1;
            }

            string errMenuName = "";
            for (int i = 0; i < (pagecount); i++)
            {
                // Pages are numbered 0 to pagecount-1 here.
                if (!StaticMenu_ArtList_Single(Menuid, i, pagecount))
                {
                    errMenuName += Menuid;
                }

            }
            if (errMenuName != "")
            {
                return errMenuName;
            }
            else
            {
                return "生成成功";
            }
        }

        /// <summary>
        /// 根据栏目id生成单个文章列表
        /// </summary>
        private bool StaticMenu_ArtList_Single(string MenuId, int CurrentPage, int CountPage)
        {
            if (MenuId == "")          //栏目id是否为空，为空则退出方法
            {
                return false;
            }
            else
            {
                CALRELIO.BLL.Menu menmodelserver = new CALRELIO.BLL.Menu();
                CALRELIO.Model.Menu menmodel = menmodelserver.GetModel(int.Parse(MenuId));       //在数据库中根据ID获得栏目模型对象

                string ahtml = "";
                // Types 1 uses the text-list template and any other value the picture-list
                // template. A blank templatelist falls back to the app setting.
                if (menmodel.Types == 1)
                {
                    ahtml = GetTemplateReader(menmodel.templatelist == "" ? System.Configuration.ConfigurationManager.AppSettings["StaListArt"] : menmodel.templatelist);  //在栏目类型基础上获得相应的模版，在模版没有指定情况下使用基本模版
                }
                else
                {
                    ahtml = GetTemplateReader(menmodel.templatelist == "" ? System.Configuration.ConfigurationManager.AppSettings["StaListPic"] : menmodel.templatelist);
                }

                string name = "";                                             //静态页面名称
                if (ahtml != "")
                {
                    // Page 0 is written as "7.html" and later pages as "7__1.html", "7__2.html"
                    // and so on.
                    name = CurrentPage == 0 ? "" : "__" + CurrentPage;  //生成的文件起名，如果是首页，则没有后缀
                    // The tag handlers receive a 1-based page number, while the file names above
                    // use the 0-based one.
                    ahtml = Replace(ahtml, MenuId, CurrentPage + 1, CountPage);   //在获得的HTML中匹配Lbl替换为指定数据
                    if (GetTemplateWriter(ahtml, MenuId + name, ""))          //HTML生成并返回路径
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


        #endregion

        #region   在线留言 方法

        /// <summary>
        /// 在线留言
        /// </summary>
        public bool StaticMessageBoard()
        {
            //在线留言页面html获得
            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["MessageBoard"]);

            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回
                if (GetTemplateWriter(strandValue, "MessageBoard", "~/"))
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

        #region   在线订购

        public bool StaticProductOrder()
        {

            //在线订购页面html获得

            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["ProductOrder"]);

            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回


                if (GetTemplateWriter(strandValue, "ProductOrder", "~/"))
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

        #region 搜索 方法

        public bool StaticSearch()
        {
            //搜索页面html获得
            string strandValue = GetTemplateReader(System.Configuration.ConfigurationManager.AppSettings["Search"]);

            if (strandValue != "")
            {
                //根据获得的htnl解析Lbl并生成完整的html
                strandValue = Replace(strandValue, "", 0, 1);
                //在获得的HTML中匹配Lbl替换为指定数据返回
                if (GetTemplateWriter(strandValue, "Search", "~/"))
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

        #region  ===============================通用方法===========================================
        private string GetTemplateReader(string TemplateName)
        {
            string TemplateReader = GetTemplateReaderHelper(TemplateName);
            // Each include marker is replaced in all its occurrences. The checks run in sequence
            // on the growing text, so a foot or yingxiao marker inside hand.html is expanded too.
            if (TemplateReader.IndexOf("{includehand}") != -1)
            {
                TemplateReader = TemplateReader.Replace("{includehand}", GetTemplateReaderHelper("hand.html"));
            }
            if (TemplateReader.IndexOf("{includefoot}") != -1)
            {
                TemplateReader = TemplateReader.Replace("{includefoot}", GetTemplateReaderHelper("foot.html"));
            }
            if (TemplateReader.IndexOf("{includeyingxiao}") != -1)
            {
                TemplateReader = TemplateReader.Replace("{includeyingxiao}", GetTemplateReaderHelper("yingxiao.html"));
            }

            // Tags inside the included files are left for Replace, which runs on the combined
            // text.
            return TemplateReader;
        }
        public string GetTemplateReaderHelper(string TemplateName)
        {
            // Templates live under ~/template/ plus the Template setting, which is used as a
            // folder prefix and so has to end with a separator.
            string Html_Url = System.Web.HttpContext.Current.Server.MapPath("~/template/" + System.Configuration.ConfigurationManager.AppSettings["Template"] + TemplateName);//获得模版的物理地址
            System.Text.Encoding fecoding = System.Text.Encoding.GetEncoding(System.Configuration.ConfigurationManager.AppSettings["Encode"]);                                //获得编译方式
            StreamReader objStreamReader = null;
            try
            {
                objStreamReader = new StreamReader(Html_Url, fecoding);
                return objStreamReader.ReadToEnd();
            }
            catch
            {
                // A missing file or an unknown Encode value both come back as "", which every
                // caller treats as failure.
                return "";
            }
            finally
            {
                if (objStreamReader != null) objStreamReader.Close();
            }
        }
        /// <summary>
        /// HTML生成类
        /// </summary>
        protected bool GetTemplateWriter(string WriterStr, string FileName, string OutputDirectory)
        {
            StreamWriter objStreamWriter = null;
            System.Text.Encoding fecoding = System.Text.Encoding.GetEncoding(System.Configuration.ConfigurationManager.AppSettings["Encode"]);
            try
            {
                // An empty OutputDirectory falls back to the OutputDirectory setting. The file is
                // overwritten (append false) in the Encode encoding.
                objStreamWriter = new StreamWriter(
                    System.Web.HttpContext.Current.Server.MapPath(
                    OutputDirectory == "" ? System.Configuration.ConfigurationManager.AppSettings["OutputDirectory"] : OutputDirectory)
                    + FileName + ".html", false, fecoding);
                objStreamWriter.Write(WriterStr);
                objStreamWriter.Flush();
                objStreamWriter.Close();
                return true;
            }
            catch
            {
                // Any write or path error is reported as false.
                return false;
            }
        }

        #endregion

        #region ============================================匹配类====================================================
        /// <summary>
        /// 将Lbl名称放入到集合中，目的是为了循环匹配并替换
        /// </summary>
        public string Replace(string TemplateStr, string id, int CurrentPage, int CountPage)
        {
            Dictionary<string, string> LblDictionary = new Dictionary<string, string>();
            // LblReader already removes duplicate tags, so the Add below never sees a repeated
            // key.
            ArrayList al = LblReader(TemplateStr);
            string NewHtmlReader = TemplateStr;
            if (al.Count < 1)
                return TemplateStr;
            else
            {
                for (int i = 0; i < al.Count; i++)
                {
                    // Every replacement is computed before any text is changed, so tag output is
                    // not scanned again for tags.
                    LblDictionary.Add(al[i].ToString(), LblReplaceMethod(al[i].ToString(), id, CurrentPage, CountPage));
                }
                foreach (KeyValuePair<string, string> kv in LblDictionary)
                {
                    // String.Replace swaps every occurrence of a tag, so a tag repeated in the
                    // template is resolved once and filled in everywhere.
                    NewHtmlReader = NewHtmlReader.Replace(kv.Key, kv.Value);
                }
                return NewHtmlReader;
            }
        }
        /// <summary>
        /// 利用正则表达式进行匹配
        /// </summary>
        private ArrayList LblReader(string TemplateStr)
        {
            ArrayList myArrayList = new ArrayList();
            // The lazy match takes the shortest text from "{atulu " to the next " /}", so adjacent
            // tags are matched separately.
            string regex1 = "{atulu (.*?) /}";
            Regex.IsMatch(TemplateStr, regex1);
            // IgnoreCase also accepts "{ATULU ... /}". Only the whole match text is used.
            MatchCollection mc = Regex.Matches(TemplateStr, regex1, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            foreach (Match ma1 in mc)
            {
                // Identical tag texts are kept once; tags that differ only in spacing count as
                // separate.
                if (!myArrayList.Contains(ma1.Value))
                    myArrayList.Add(ma1.Value);
            }
            return myArrayList;
        }
        #endregion

        #region ====================================== 替换方法实现 ==========================


        #region  ========================== 核心方法 LblReplaceMethod ReplaceHelper =======================
        /// <summary>
        /// lbl核心控制方法
        /// </summary>
        public string LblReplaceMethod(string lbl, string id, int CurrentPage, int CountPage)
        {
            //拆分字符串
            ArrayList lblsp = new ArrayList(lbl.Split('$'));  //将$的内容拆分为单个字符串
            //替换方法名
            string lblName = lblsp[1].ToString().Trim(); //获得参数方法名称

            //标签清理


            //去除标签中的 1空格，2{atulu  3/}
            string up = "/^\\s*$/";                          //去除空格的正则表达式
            string n = "";
            // Each piece is trimmed, and the opening and closing markers and empty pieces are
            // dropped. The example leaves "artlist" and "num=5".
            for (int i = 0; i < lblsp.Count; i++)                  //将$拆分后的字符串全部去除 空格，不匹配的情况，并不能反映是否是空格
            {
                n = lblsp[i].ToString().Trim();
                lblsp[i] = n;
                if (n == " " || n == "{atulu" || n == "/}" || n == "" || Regex.IsMatch(n, up))
                {
                    lblsp.RemoveAt(i);
                    // Stepping back after RemoveAt rechecks the element that slid into this index.
                    i--;
                }
            }
            // The name is assumed to be the first remaining piece; after this the list holds only
            // parameters, e.g. "num=5".
            lblsp.RemoveAt(0);                                     //将方法名称也去除

            //键值对构造
            Dictionary<string, string> lablParameter = new Dictionary<string, string>();
            string nn = "";
            for (int i = 0; i < lblsp.Count; i++)                        //将标签中的属性转换为键值对集合
            {
                nn = lblsp[i].ToString();
                // The key is the text before the first '=' and the value is everything after it,
                // so "a=b=c" maps "a" to "b=c". A piece without '=' becomes both key and value. A
                // repeated key makes Dictionary.Add throw.
                lablParameter.Add(nn.Split('=')[0].ToString(), nn.Substring(nn.IndexOf('=') + 1, nn.Length - nn.IndexOf('=') - 1));     //生成Lbl键值对，供方法使用
            }

            LblHelper handle = new LblHelper();

            switch (lblName.Trim())
            {
                case "templatepath": return ReplaceHelper("templatepath");                  //绝对路径

                // The first parameter's value names the WebInfo field, e.g. "$webinfo$name=phone$"
                // looks up "phone".
                case "webinfo": return ReplaceHelper(lblsp[0].ToString().Split('=')[1].Trim().ToString());

                // Article pages pass -1 through to the handler; every other page passes 1.
                case "menulist": return CurrentPage == -1 ? handle.MenuList(lablParameter, id, -1) : handle.MenuList(lablParameter, id, 1);
                case "slide": return handle.Slide(lablParameter);                      //幻灯片
                case "artlist":
                    return handle.ArtList(lablParameter, id, CurrentPage);

                case "artduan": return handle.ArtDuan(lablParameter);
                case "menu": return handle.Menu(lablParameter, id, CurrentPage);                            //类别 
                case "link": return handle.Link(lablParameter);                            //友情链接

                case "ad": return handle.Ad(lablParameter, id);

                case "page": return handle.Pages(lablParameter, id, CurrentPage, CountPage);      //页码

                case "artcontent": return handle.ArtContent(lablParameter, id);      //文章内容

                case "mappath": return CurrentPage == -1 ? handle.WeiZhi(lablParameter, id, -1) : handle.WeiZhi(lablParameter, id, 1);

                case "hotsearch": return handle.HotSearch(lablParameter, id, CurrentPage);

                case "hotart": return handle.HotArticles(lablParameter);

                case "search": return handle.SearchList(lablParameter, id);

                // An unknown tag name puts this fixed message into the generated page instead of
                // the tag.
                default: return "没有找到要替换的内容";
            }
        }

        public string ReplaceHelper(string lblName)
        {
            CALRELIO.BLL.WebInfo info = new CALRELIO.BLL.WebInfo();
            CALRELIO.Model.WebInfo webmodel = new CALRELIO.Model.WebInfo();
            // Record 1 of WebInfo is loaded on every call, including the ones that only need the
            // template path.
            webmodel = info.GetModel(1);           //获得公司信息
            switch (lblName)
            {
                // Site-relative URL of the template folder, built from the same Template setting
                // that GetTemplateReaderHelper uses.
                case "templatepath": return "/template/" + System.Configuration.ConfigurationManager.AppSettings["Template"];
                case "address": return webmodel.address;
                case "allphone": return webmodel.allphone;
                case "companyname": return webmodel.companyname;
                case "copyright": return webmodel.copyright;
                case "description": return webmodel.description;
                case "email": return webmodel.email;
                case "footwords": return webmodel.footwords;
                case "hotsearch": return webmodel.hotsearch;
                case "keywords": return webmodel.keywords;
                case "phone": return webmodel.phone;
                case "postcode": return webmodel.postcode;
                case "qq": return webmodel.QQ;
                case "record": return webmodel.record;
                case "webindexname": return webmodel.webindexname;
                case "websitename": return webmodel.websitename;
                case "yingxiao": return webmodel.yingxiao;
                case "weburl": return webmodel.footwords;
                case "weblogo": return "/template/" + System.Configuration.ConfigurationManager.AppSettings["Template"] + "images/logo.gif";
                case "webico": return "/template/" + System.Configuration.ConfigurationManager.AppSettings["Template"] + "images/ico.ico";
                // An unknown field name returns the same fixed not-found message that
                // LblReplaceMethod uses.
                default: return "没有找到要替换的内容";
            }
        }
        #endregion



        #endregion

    }


    #endregion




}
