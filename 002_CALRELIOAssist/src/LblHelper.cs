/*
 * Renders template tags into HTML fragments. Each public method reads named entries from the tag's
 * parameter dictionary. These entries are template bodies that contain placeholder words such as
 * "urls", "names" and "pics". The method then loads menus, articles, slides, links or site info
 * through the BLL classes and fills in the placeholders with chained string Replace calls.
 * LblReplace, LblReplaceMenu and LblReplacePages do the shared substitution. All link text comes
 * from Urls or LblReplacePages, and these reread WebConfig record 3 on every call to choose
 * between aspx query links and static .html paths under the OutputDirectoryShow setting. No state
 * is kept between calls, and in several methods a type or page argument of -1 means the incoming
 * id is an article id that is first mapped to its menu.
 */
using System;
using System.Collections;
using CALRELIO.Model;
using CALRELIO.BLL;
using System.Collections.Generic;
using System.Text;
using System.Configuration;


namespace CALRELIO.Assist
{
    /// <summary>
    /// 标签解析类
    /// </summary>
    public class LblHelper
    {
        #region 当前位置
        /// <summary>
        /// 当前位置
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="MenuID">栏目ID</param>
        /// <param name="types">类型</param>
        /// <returns>当前位置HTML</returns>
        public string WeiZhi(Dictionary<string, string> dic, string MenuID,int types)
        {
            // Only the "rep" entry is used: it is the template applied to each level of the trail,
            // and if it is missing every level renders as an empty string.
            string rep = "";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            foreach (string k in keyCol)
            {
                if (k == "rep")
                {
                    rep = dic["rep"].ToString();
                }
            }
            BLL.Menu menu = new BLL.Menu();
            Model.Menu model = new Model.Menu();
            // A types value of -1 means MenuID holds an article id, so the trail starts at that
            // article's menu; int.Parse throws on a non-numeric id in either branch.
            if (types == -1)
            {
                BLL.Articles articles = new BLL.Articles();
                model = menu.GetModel((int)articles.GetModel(int.Parse(MenuID)).menuid);
            }
            else {
                model = menu.GetModel(int.Parse(MenuID));
            }
            // Example: menu 7 has parent 5 and menu 5 has parent 1. The list gets 7, then 5, and
            // stops because 5's parent is 1. Levels whose id is 1 or 2 are never rendered, because
            // the check runs on the parent id after each level is added.
            ArrayList alist = new ArrayList();
            alist.Add(LblReplaceMenu(model, rep));         
            while (model.FatherMenuId != 1 && model.FatherMenuId != 2 ){
                model = menu.GetModel((int)model.FatherMenuId);
                alist.Add(LblReplaceMenu(model, rep));            
            }
            // The walk collects levels from the current menu upward, so reversing puts the
            // top-most rendered ancestor first and the starting menu last.
            alist.Reverse();
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < alist.Count; i++)
            {
                str.Append(alist[i].ToString());
            }
            return str.ToString();
        }

        /// <summary>
        /// 返回对应栏目的名称
        /// </summary>
        /// <param name="Menuid"></param>
        /// <returns></returns>
        private string MenuName(int Menuid) {
            // Looks the menu up through a filtered list rather than GetModel, so a missing id
            // gives an empty name instead of a null model.
            BLL.Menu bllMenu = new BLL.Menu();
            List<Model.Menu> listMenu = bllMenu.GetModelList("id=" + Menuid);
            if (listMenu.Count < 1) return "";
            return listMenu[0].Name;
        }

        #endregion

        #region 根据栏目ID，获取循环体内容MenuList
        /// <summary>
        /// 菜单循环标签
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="Menuid">栏目ID</param>
        /// <param name="type">类型</param>
        /// <returns>菜单循环Html</returns>
        public string MenuList(Dictionary<string, string> dic, string Menuid,int type)
        {
            BLL.Menu bllMenu = new BLL.Menu();
            List<Model.Menu> ChildList = new List<Model.Menu>();
            List<Model.Menu> SubSetChildList = new List<Model.Menu>();
            // A type of -1 means Menuid is an article id; it is replaced by that article's menuid
            // before any tag parameter is read.
            if (type == -1)
            {
                BLL.Articles bll = new BLL.Articles();
                Menuid = bll.GetModel(int.Parse(Menuid)).menuid.ToString();
            }
            string typ = "";
            string order = "";
            string showtype = "";
            string floop = "";
            string cbox = "";
            string cloop = "";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            #region 循环标签 
            // Each recognised key copies its template text; unknown keys are ignored, and absent
            // keys keep the empty default.
            foreach (string k in keyCol)
            {
                if (k == "fatherid")
                {
                    typ = dic["fatherid"].ToString();
                }
                if (k == "showtype")
                {
                    showtype = dic["showtype"].ToString();
                }
                if (k == "order")
                {
                    order = dic["order"].ToString();
                }
                if (k == "floop")
                {
                    floop = dic["floop"].ToString();
                }
                if (k == "cbox")
                {
                    cbox = dic["cbox"].ToString();
                }
                if (k == "cloop")
                {
                    cloop = dic["cloop"].ToString();
                }
            }
            #endregion
            string menuid = "";
            // A "fatherid" parameter takes precedence over the Menuid argument; with neither
            // present the method returns a fixed message without querying.
            if (string.IsNullOrEmpty(typ) || typ == "")
            {
                if (string.IsNullOrEmpty(Menuid) || Menuid == "")
                {
                    return "参数不足，请提供足够的参数。";
                }
                else
                {
                    menuid = int.Parse(Menuid).ToString();
                }
            }
            else {
                menuid = typ;
            }
            // "brother" selects menus sharing the given menu's parent, while any other showtype
            // selects the given menu's direct children. In both cases the query requires states=1
            // and excludes ids 1 and 2.
            if (showtype == "brother")
            {
              
                // The order text is appended directly after "order by orders", so it is expected
                // to be a sort direction; when absent the list is sorted by orders descending.
                if (order != "")
                {
                    ChildList = bllMenu.GetModelList("fathermenuid = (select fathermenuid from menu where id=" + menuid + " ) and states=1 and id not in (1,2) order by orders " + order);
                }
                else {
                    ChildList = bllMenu.GetModelList("fathermenuid = (select fathermenuid from menu where id=" + menuid + "  )and states=1 and id not in (1,2) order by orders desc");
                }
            }
            else {
                if (order != "")
                {
                    ChildList = bllMenu.GetModelList("fathermenuid = " + menuid + " and states=1 and id not in (1,2) order by orders " + order);
                }
                else
                {
                    ChildList = bllMenu.GetModelList("fathermenuid = " + menuid + "  and states=1 and id not in (1,2) order by orders desc");
                }
                // A menu with no qualifying children falls back to listing its siblings, so a leaf
                // menu still produces a menu list.
                if (ChildList.Count < 1)
                {

                    if (order != "")
                    {
                        ChildList = bllMenu.GetModelList("fathermenuid = (select fathermenuid from menu where id=" + menuid + " ) and states=1 and id not in (1,2) order by orders " + order);
                    }
                    else
                    {
                        ChildList = bllMenu.GetModelList("fathermenuid = (select fathermenuid from menu where id=" + menuid + "  )and states=1 and id not in (1,2) order by orders desc");
                    }
                }
            }

            
            // Empty results from both the child and sibling queries end here with a fixed message.
            if (ChildList.Count < 1)
                return "根据标签没有取到值，请检查标签是否正确，或检查是否菜单不存在。";
            string LeftRep = "";
            string RightRep = "";
            // floop is split around its first "child" marker. For "<li>names child</li>", LeftRep
            // is "<li>names " and RightRep is "</li>", and the 5 skipped characters are the word
            // child itself.
            if (floop != "" && floop.IndexOf("child") != -1)
            {
                LeftRep = floop.Substring(0, floop.IndexOf("child"));
                RightRep = floop.Substring(floop.IndexOf("child") + 5, floop.Length - floop.IndexOf("child") - 5);
            }
            string CLeftRep = "";
            string CRightRep = "";
            // cbox is split the same way into the wrapper that surrounds a menu's sub-list; it is
            // only emitted for menus that have sub-menus.
            if (cbox != "" && cbox.IndexOf("child") != -1)
            {
                CLeftRep = cbox.Substring(0, cbox.IndexOf("child"));
                CRightRep = cbox.Substring(cbox.IndexOf("child") + 5, cbox.Length - cbox.IndexOf("child") - 5);
            }
            StringBuilder strb = new StringBuilder();
            // index numbers the rendered menus from 1 and is substituted for every "[i]" marker.
            int index = 1;
            if (floop != "")
            {
                // Nested rendering needs both a "child" marker in floop and a non-empty cloop;
                // otherwise each menu is rendered with the whole floop, marker text included.
                if (floop.IndexOf("child") != -1 && cloop != "")
                {
                    for (int i = 0; i < ChildList.Count; i++)
                    {
                        // Sub-menus are every menu whose FatherMenuId is this item's id, in
                        // ascending orders, and each is rendered with cloop.
                        SubSetChildList = bllMenu.GetModelList("FatherMenuId=" + ChildList[i].Id + " order by orders asc");
                        if (SubSetChildList.Count > 0)
                        {
                            strb.Append(LblReplaceMenu(ChildList[i], LeftRep));
                            strb.Append(CLeftRep);
                            for (int j = 0; j < SubSetChildList.Count; j++)
                            {
                                strb.Append(LblReplaceMenu(SubSetChildList[j], cloop));
                            }
                            strb.Append(CRightRep);
                            strb.Append(LblReplaceMenu(ChildList[i], RightRep));
                        }
                        else
                        {
                            // A menu without sub-menus gets only its left part plus the raw right
                            // part, with no cbox wrapper around it.
                            strb.Append(LblReplaceMenu(ChildList[i], LeftRep));
                            strb.Append(RightRep);
                            
                        }
                        // The replace runs over the whole builder after each item. Earlier markers
                        // were already replaced, so only the latest item's markers remain: the
                        // first item gets 1, the second gets 2, and markers inside its sub-list
                        // get the parent's number.
                        strb.Replace("[i]", (index++).ToString());
                    }
                }
                else {
                    // Flat rendering: each menu is filled into the full floop, and "[i]" receives
                    // the same running number.
                    for (int i = 0; i < ChildList.Count; i++)
                    {
                        strb.Append(LblReplaceMenu(ChildList[i], floop));
                        strb.Replace("[i]", (index++).ToString());
                    }
                }
                return strb.ToString();
            }
            else
            {
                return "标签中父类循环体为空,因此不输出菜单";
            }
        }
        #endregion

        #region 幻灯片
        /// <summary>
        /// 返回幻灯片
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>返回幻灯片</returns>
        public string Slide(Dictionary<string, string> dic)
        {
            BLL.SlidePicUrl bllSlide = new BLL.SlidePicUrl();
            // Only slides with types = 1 are used, in ascending orders; with none the method
            // returns a message before reading the tag parameters.
            List<Model.SlidePicUrl> listSlide = bllSlide.GetModelList("types = 1 order by orders asc");
            if (listSlide.Count < 1) return "没有幻灯片，请添加。";
            StringBuilder strb = new StringBuilder();
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            string loop = "";
            string sloop = "";
            #region 取标签体
            foreach (string k in keyCol)
            {
                if (k == "loop")
                {
                    loop = dic["loop"].ToString();
                }
                if (k == "sloop")
                {
                    sloop = dic["sloop"].ToString();
                }
            }
            #endregion
            #region 替换值
            // A non-empty "loop" takes precedence; "sloop" is used only when loop is absent or
            // empty, and with neither a fixed message is returned.
            if (loop != "")
            {
                for (int i = 0; i < listSlide.Count; i++)
                {
                    // "param" becomes the slide's 1-based position. It is replaced after the name
                    // text has been inserted, so the inserted name is also scanned for the word.
                    strb.Append(loop.Replace("urls", listSlide[i].url).Replace("pics", listSlide[i].pic).Replace("names", listSlide[i].name).Replace("param", (i + 1).ToString()));
                }
            }
            else
            {
                if (sloop != "")
                {
                    // mpics holds the current slide's full picture path so its file-name part can
                    // be rewritten.
                    string mpics = "";
                    for (int i = 0; i < listSlide.Count; i++)
                    {
                        mpics = listSlide[i].pic;
                        // The picture path gets "mm" put in front of its file name: "/img/a.jpg"
                        // becomes "/img/mma.jpg", and a path without '/' such as "a.jpg" becomes
                        // "mma.jpg". The trailing "names" Replace acts on the whole builder, and
                        // because earlier items were already substituted, each item still receives
                        // its own slide's name.
                        strb.Append(sloop.Replace("urls", listSlide[i].url).Replace("pics", mpics.Substring(0, mpics.LastIndexOf('/') + 1) + "mm" + mpics.Substring(mpics.LastIndexOf('/') + 1, mpics.Length - mpics.LastIndexOf('/') - 1)).Replace("param", (i + 1).ToString())).Replace("names", listSlide[i].name);
                    }
                }
                else
                {
                    return "幻灯片标签没有找到循环体。";
                }
            }
            #endregion
            return strb.ToString();
        }
        #endregion

        #region 根据参数返回文章列表
        /// <summary>
        /// 列表循环标签
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="MenuId">栏目ID</param>
        /// <param name="CurrentPage">当前页</param>
        /// <returns>文章列表HTML</returns>
        public string ArtList(Dictionary<string, string> dic, string MenuId,int CurrentPage)
        {
            #region 获取标签内容
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            // Order defaults to "desc" and is appended directly after the ORDER BY column in every
            // query below.
            string Id = "",FBox = "", Loop = "",Order="desc",Limit="",PicsRep="",Type="",first="";
            
            foreach (string k in keyCol)
            {
                if (k.ToString() == "id")
                    Id = dic["id"].ToString();
                if (k.ToString() == "first")
                    first = dic["first"].ToString();
                if (k.ToString() == "fbox")
                    FBox = dic["fbox"].ToString();
                if (k.ToString() == "loop")
                    Loop = dic["loop"].ToString();
                if (k.ToString() == "order")
                    Order = dic["order"].ToString();
                if (k.ToString() == "limit")
                    Limit = dic["limit"].ToString();
                if (k.ToString() == "pics")
                    PicsRep = dic["pics"].ToString();
                if (k.ToString() == "type")
                    Type=dic["type"].ToString();
            }
            #endregion
            // Without a "limit" parameter the row count comes from the ArtList app setting.
            if (Limit == "")
            {
                Limit = ConfigurationManager.AppSettings["ArtList"];
            }

            BLL.Articles bll = new BLL.Articles();
            List<Model.Articles> list = new List<Model.Articles>();
            #region 取数据
            // An explicit "id" parameter restricts every branch to that menu's articles, except
            // "menulist", which also takes articles from the menu's direct child menus.
            if (Id!="")
            {
                switch (Type)
                {
                    case "random":
                        list = bll.GetModelList(" menuid=" + Id +" and types!=4 ORDER BY RANDOM() limit " + Limit);
                        break;
                    case "hot":
                        list = bll.GetModelList(" menuid=" + Id + " and types!=4 ORDER BY hot " + Order + " limit " + Limit);
                        break;
                    case "order":
                        list = bll.GetModelList(" menuid=" + Id + "  and types!=4 ORDER BY id  " + Order + " limit " + Limit);
                        break;
                    case "pics":
                        list = bll.GetModelList(" menuid=" + Id + " and types=2 ORDER BY id  " + Order + " limit " + Limit);
                        break;
                    case "menulist":
                        // For menulist, the Order value "random" switches to random ordering; any
                        // other value sorts by id descending instead of using Order as a
                        // direction.
                        list = bll.GetModelList("menuid in (select id from menu where fathermenuid=" + Id + " or id =" + Id + ") ORDER BY  " + (Order == "random" ?"RANDOM()":"id desc") + " limit " + Limit);
                        break;
                    default:
                         list = bll.GetModelList(" menuid=" + Id + " and types!=4 ORDER BY id " + Order + " limit " + Limit);
                        break;
                }

            }
            else
            {
                // A CurrentPage of -1 ignores MenuId entirely and selects from all articles with
                // types other than 4.
                if (CurrentPage == -1)//主页上的文章列表
                {
                    switch (Type)
                    {
                        case "random":
                            list = bll.GetModelList("types!=4 ORDER BY RANDOM() limit " + Limit);
                            break;
                        case "hot":
                            list = bll.GetModelList(" types!=4  ORDER BY hot " + Order + " limit " + Limit);
                            break;
                        case "order":
                            list = bll.GetModelList(" types!=4 ORDER BY id  " + Order  + " limit " + Limit);
                            break;
                        case "pics":
                            list = bll.GetModelList(" types!=4  and types=2 ORDER BY id  " + Order + " limit " + Limit);
                            break;
                        default:
                            list = bll.GetModelList(" types!=4 ORDER BY id " + Order  + " limit " + Limit);
                            break;
                    }

                }
                else
                {
                    // With a menu id, most types cover the menu itself and its direct child menus;
                    // int.Parse throws if MenuId is not numeric.
                    if (MenuId != "")
                    {
                        
                        switch (Type)
                        {
                            // The random and pics cases here do not filter by MenuId and query
                            // across all articles.
                            case "random":
                                list = bll.GetModelList(" types!=4 ORDER BY RANDOM() limit " + Limit);
                                break;
                            case "hot":
                                list = bll.GetModelList("menuid in (select id from menu where fathermenuid=" + int.Parse(MenuId) + " or id =" + int.Parse(MenuId) + ") ORDER BY hot " + Order  + " limit " + Limit);
                                break;
                            case "order":
                                list = bll.GetModelList("menuid in (select id from menu where fathermenuid=" + int.Parse(MenuId) + " or id =" + int.Parse(MenuId) + ") ORDER BY id  " + Order  + " limit " + Limit);
                                break;
                            case "pics":
                                list = bll.GetModelList(" types!=4 and types=2 ORDER BY id  " + Order + " limit " + Limit);
                                break;
                            case "menulist":
                                // Paging always uses the configured ArtList size and ignores any
                                // tag limit. Example: with ArtList 10 and CurrentPage 3, the
                                // offset is 10*(3-1)=20, so "limit 20, 10" returns rows 21 to 30;
                                // a CurrentPage of 1 gives offset 0.
                                Limit = ConfigurationManager.AppSettings["ArtList"];
                                list = bll.GetModelList("menuid in (select id from menu where fathermenuid=" + int.Parse(MenuId) + " or id =" + int.Parse(MenuId) + ") ORDER BY   " + (Order == "random" ? "RANDOM()" : "id desc") + "   limit " + (int.Parse(Limit) * (CurrentPage - 1)) + ", " + int.Parse(Limit));
                                break;
                            default:
                                list = bll.GetModelList("menuid in (select id from menu where fathermenuid=" + int.Parse(MenuId) + " or id =" + int.Parse(MenuId) + ") ORDER BY id " + Order +" limit " + Limit);
                                break;
                        }
                    }
                    else {
                        // With no MenuId and a real page number, the queries are the same as the
                        // home page branch.
                        switch (Type)
                        {
                            case "random":
                                list = bll.GetModelList(" types!=4 ORDER BY RANDOM() limit " + Limit);
                                break;
                            case "hot":
                                list = bll.GetModelList(" types!=4  ORDER BY hot " + Order +" limit " + Limit);
                                break;
                            case "order":
                                list = bll.GetModelList(" types!=4  ORDER BY id  " + Order +  " limit " + Limit);
                                break;
                            case "pics":
                                list = bll.GetModelList(" types!=4  and types=2 ORDER BY id  " + Order  + " limit " + Limit);
                                break;
                            default:
                                list = bll.GetModelList(" types!=4  ORDER BY id " + Order +" limit " + Limit);
                                break;
                        }  
                    }
                  
                }
            }
           
            #endregion
            // An empty result gives a fixed message instead of the box markup.
            if(list.Count>0)
            {
                #region 取标签
                string LeftRep = "";
                string RightRep = "";
                // The box is cut at its first '>' and its last '<'. "<ul class=x></ul>" yields
                // "<ul class=x>" and "</ul>", and anything between them is discarded.
                if (FBox != "")
                {
                    LeftRep = FBox.Substring(0, FBox.IndexOf('>') + 1);
                    RightRep = FBox.Substring(FBox.LastIndexOf('<'), FBox.Length - FBox.LastIndexOf('<'));
                }

                StringBuilder strb = new StringBuilder();
                strb.Append(LeftRep);
                // The "first" template is filled only from the first article, and "loop" is then
                // filled from every article, the first one included. An empty template contributes
                // nothing.
                strb.Append(LblReplace(list[0], first));
                strb.Append(LblReplace(list, Loop));
                strb.Append(RightRep);
                #endregion

                return strb.ToString();
            }
            else
            {
                return "本分类下没有文章。";
            }
        }
        #endregion

        #region 根据2系统ID，取文章详细
        /// <summary>
        /// 根据2系统ID，取文章详细
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>文章详细Html</returns>
        public string ArtDuan(Dictionary<string, string> dic)
        {
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            string id = "", Rep = "";
            #region 获取标签会
            foreach (string k in keyCol)
            {
                if (k.ToString() == "id")
                    id = dic["id"].ToString();
                if (k.ToString() == "rep")
                    Rep = dic["rep"].ToString();
            }
            #endregion
            // A missing "id" parameter returns a message; int.Parse throws on a non-numeric id.
            if (id != "")
            {
                BLL.Articles bll = new BLL.Articles();
                Model.Articles model = bll.GetModel(int.Parse(id));
                if (model == null)
                {
                    return "文章不存在，请检查id";
                }
                // The "rep" template receives the article's fields through LblReplace, and an
                // absent rep gives an empty string.
                return LblReplace(model, Rep);
            }
            else
            {
                return "请输入id 参数。";
            }
        }
        #endregion

        #region 根据ID取栏目的名称，或ID
        /// <summary>
        /// 栏目信息
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="menuId">栏目ID</param>
        /// <param name="CurrentPage">当前页</param>
        /// <returns>栏目名称，或ID</returns>
        public string Menu(Dictionary<string, string> dic, string menuId,int CurrentPage)
        {
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            string id = "", type = "", rep = "";
            #region 获取标签会
            foreach (string k in keyCol)
            {
                if (k.ToString() == "id")
                    id = dic["id"].ToString();
                if (k.ToString() == "type")
                    type = dic["type"].ToString();
                if (k.ToString() == "rep")
                    rep = dic["rep"].ToString();
            }
            #endregion
            // Without an "id" parameter the menuId argument is used. A CurrentPage of -1 marks it
            // as an article id, which is replaced by that article's menuid.
            if (id == "")
            {
                id = menuId;
                if (CurrentPage == -1)
                {
                    BLL.Articles bll = new BLL.Articles();
                    id = bll.GetModel(int.Parse(menuId)).menuid.ToString();
                }
            }
            BLL.Menu bllMenu = new BLL.Menu();
            Model.Menu model = new Model.Menu();
            // id can only still be empty here when menuId was empty too, so this branch returns
            // the message and never reaches GetModel.
            if (id == "")
            {
                if (menuId == "") return "没有找到菜单的ID";
                model = bllMenu.GetModel(int.Parse(menuId));
            }
            else {
                model = bllMenu.GetModel(int.Parse(id));
            }
            // A missing menu yields a message; otherwise "rep" is filled through LblReplaceMenu.
            if (model == null) return "菜单没有取到值";
            return LblReplaceMenu(model, rep);
        }
        #endregion

        #region 友情链接
        /// <summary>
        /// 友情链接
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>友情链接Html</returns>
        public string Link(Dictionary<string, string> dic)
        {
            string FBox = "", Loop = "";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            #region 读取标签内容
            foreach (string k in keyCol)
            {
                if (k.ToString() == "box")
                    FBox = dic["box"].ToString();
                if (k.ToString() == "loop")
                    Loop = dic["loop"].ToString();
            }
            #endregion
            string leftRep = "";
            string rightRep = "";
            // The box is split around its first "loop" text, which is skipped as 4 characters. For
            // "<ul>loop</ul>", leftRep is "<ul>" and rightRep is "</ul>". A box without "loop"
            // makes Substring throw.
            if (FBox != "")
            {
                leftRep = FBox.Substring(0,FBox.IndexOf("loop"));
                rightRep = FBox.Substring(FBox.IndexOf("loop") + 4, FBox.Length - FBox.IndexOf("loop") - 4);
            }
            if (Loop != "")
            {
                BLL.Links bll = new BLL.Links();
                // Every link row is rendered; with no links the result is an empty string, box
                // included.
                List<Model.Links> list = bll.GetModelList("1=1");
                if (list.Count < 1) return "";
                StringBuilder strb = new StringBuilder();
                strb.Append(leftRep);
                for (int i = 0; i < list.Count; i++)
                {
                    // The names, urls and pics placeholders are filled in that order, so text
                    // inserted by an earlier Replace is scanned by the later ones.
                    strb.Append(Loop.Replace("names", list[i].name).Replace("urls", list[i].url).Replace("pics", list[i].pic));
                }
                strb.Append(rightRep);
                return strb.ToString();
            }
            else {
                return "标签循环体错误。";
            }
        }
        #endregion

        #region 根据参数返回ad
        /// <summary>
        /// 广告
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>广告Html</returns>
        public string Ad(Dictionary<string, string> dic, string AdId)
        {
            string Id = "",Rep="";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            #region 读取标签内容
            foreach (string k in keyCol)
            {
                if (k.ToString() == "id")
                    Id = dic["id"].ToString();
                if (k.ToString() == "rep")
                    Rep = dic["rep"].ToString();
            }
            #endregion
            // The tag's "id" wins over the AdId argument; with both empty the method returns a
            // message.
            if (Id == "")
            {
                Id = AdId;
            }
            if (Id != "")
            {
                BLL.SlidePicUrl ad=new BLL.SlidePicUrl();
                // Ads are read from the same table as slides, but by record id and without the
                // types filter used in Slide.
                Model.SlidePicUrl model= ad.GetModel(int.Parse(Id));
                if (model != null)
                {
                    // An absent "rep" makes this return an empty string even when the record
                    // exists.
                    return Rep.Replace("urls", model.url).Replace("pics", model.pic).Replace("names", model.name);
                } else {
                    return "没有获得任何值";
                }
              
            }
            else {
                return "没有找到id";
            }
        }
        #endregion

        #region 根据参数返回Pages
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="MenuId">栏目ID</param>
        /// <param name="CurrentPage">当前页</param>
        /// <param name="CountPage">总页数</param>
        /// <returns>分页Html</returns>
        public string Pages(Dictionary<string, string> dic, string MenuId, int CurrentPage,int CountPage)
        {
            #region 获取标签内容
            string index = "", lastpage = "", nextpage = "", endpage = "", currentpage = "", countpage = "";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            foreach (string k in keyCol)
            {
                if (k.ToString() == "index")
                    index = dic["index"].ToString();
                if (k.ToString() == "lastpage")
                    lastpage = dic["lastpage"].ToString();
                if (k.ToString() == "nextpage")
                    nextpage = dic["nextpage"].ToString();
                if (k.ToString() == "endpage")
                    endpage = dic["endpage"].ToString();
                if (k.ToString() == "currentpage")
                    currentpage = dic["currentpage"].ToString();
                if (k.ToString() == "countpage")
                    countpage = dic["countpage"].ToString();
            }

            #endregion
           
            StringBuilder strb = new StringBuilder();
           
            // The index link always points to the first page, whose link carries no page suffix.
            strb.Append(index.Replace("urls", LblReplacePages(MenuId, "")));
            // With a single page, previous, the one numbered link and next all point to page 1. If
            // CountPage is 0 or negative, control falls to the last branch.
            if (CountPage == 1)
            {
                strb.Append(lastpage.Replace("urls", LblReplacePages(MenuId, "")));
                strb.Append(currentpage.Replace("urls", LblReplacePages(MenuId, "")).Replace("pages", "1"));
                strb.Append(nextpage.Replace("urls", LblReplacePages(MenuId, "")));
            }
            else if (CountPage <=8 && CountPage>1)//小于8页，大于1页
            {
                // The previous link targets page CurrentPage-1 through suffix "__" +
                // (CurrentPage-2). For CurrentPage 3 the suffix is "__1", which LblReplacePages
                // turns into page 2; for pages 1 and 2 it is the first page.
                strb.Append(lastpage.Replace("urls", LblReplacePages(MenuId, (CurrentPage - 2) <= 0 ? "" : "__" + (CurrentPage - 2))));
                // Up to 8 pages are all listed: loop index i is the zero-based page, so its link
                // suffix is "__i" (none for i = 0) and its label is i+1.
                for (int i = 0;i<CountPage;i++)
                {
                    strb.Append(currentpage.Replace("urls", LblReplacePages(MenuId, i == 0 ? "" : "__"+ i.ToString())).Replace("pages", (i + 1).ToString()));
                }
                // Next targets page CurrentPage+1 (suffix "__" + CurrentPage). On the last page it
                // repeats that page, for example suffix "__4" for page 5 of 5.
                strb.Append(nextpage.Replace("urls", LblReplacePages(MenuId, (CountPage - CurrentPage == 0 ? "__" + (CurrentPage - 1) : "__" + CurrentPage))));
            }
            else {
                strb.Append(lastpage.Replace("urls", LblReplacePages(MenuId, (CurrentPage - 2) <= 0 ? "" : "__"+(CurrentPage - 2))));
                // More than 8 pages shows a window of seven links. When at least 8 pages remain
                // after the current one, the window starts at the current page. Example: 20 pages,
                // current 3, i runs 2 to 8 and the labels run 3 to 9.
                if ((CountPage - CurrentPage)>= 8)//大于8页
                {
                    for (int i = CurrentPage - 1; i < CurrentPage + 6; i++)
                    {
                        strb.Append(currentpage.Replace("urls", LblReplacePages(MenuId, i == 0 ? "" : "__" + i.ToString())).Replace("pages", (i + 1).ToString()));
                    }
                }
                else {
                    // Near the end the window is anchored to the last page. Example: 20 pages,
                    // current 15, remaining 5, start 15-(8-5)=12, so i runs 12 to 19 and the
                    // labels run 13 to 20.
                    for (int i = (CurrentPage - (8 - (CountPage - CurrentPage))); i < CountPage; i++)
                    {
                        strb.Append(currentpage.Replace("urls", LblReplacePages(MenuId, i == 0 ? "" : "__" + i.ToString())).Replace("pages", (i + 1).ToString()));
                    }
                }
                strb.Append(nextpage.Replace("urls", LblReplacePages(MenuId, (CountPage - CurrentPage == 0 ? "__" + (CurrentPage - 1) : "__" + CurrentPage))));
            }
            // "pages" becomes the current page number and "counts" the total page count.
            strb.Append(countpage.Replace("pages", CurrentPage.ToString()).Replace("counts",CountPage.ToString()));
            return strb.ToString();
        }
        #endregion

        #region 搜索结果
        /// <summary>
        /// 搜索结果
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="KeyWords">参数</param>
        /// <returns>搜索结果Html</returns>
        public string SearchList(Dictionary<string, string> dic,string KeyWords)
        {
            //1.获取参数
            string rep ="";
            // A null or empty keyword returns the not-found message without reading the tag or
            // querying.
            if (string.IsNullOrEmpty(KeyWords))
            {
                rep += "很抱歉，没有找到任何内容。";
            }
            else {
                //2.取标签体
                string loop = "";
                Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
                #region 读取标签内容
                foreach (string k in keyCol)
                {
                    if (k.ToString() == "loop")
                        loop = dic["loop"].ToString();
                }
                #endregion
                BLL.Articles art = new BLL.Articles();
                // Single quotes are doubled so the keyword can sit inside the quoted LIKE literals
                // built on the next line.
                string safeKeyWords = KeyWords.Replace("'", "''");
                // An article matches when its title or its keywords contain the text anywhere.
                List<Model.Articles> listArts = art.GetModelList("title like '%"+safeKeyWords+ "%' or keywords like '%"+safeKeyWords+ "%'");
                if (listArts.Count > 0)
                {
                    for (int i = 0; i < listArts.Count; i++)
                    {
                        // Each matching article is rendered with the "loop" template; no limit or
                        // ordering is applied here.
                        rep += LblReplace(listArts[i], loop);
                    }
                }
                else {
                    rep += "很抱歉，没有找到任何内容。";
                }
             }
            return rep;
        }
        #endregion

        #region 热门搜索
        /// <summary>
        /// 热门搜索关键词
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <param name="id">文章或栏目ID</param>
        /// <param name="CurrentPage">当前页</param>
        /// <returns>关键词Html</returns>
        public string HotSearch(Dictionary<string, string> dic, string id, int CurrentPage)
        {
            //1.获取参数
            string rep = "",types="";
          
                Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
                #region 读取标签内容
                foreach (string k in keyCol)
                {
                    if (k.ToString() == "rep")
                        rep = dic["rep"].ToString();
                    if (k.ToString() == "types")
                        types = dic["types"].ToString();
                }
                #endregion

                StringBuilder strb = new StringBuilder();
                string[] keys;
                // "hot" takes the site-wide hotsearch text from WebInfo record 1, split on '|'.
                if (types=="hot") {
                    BLL.WebInfo bll=new BLL.WebInfo();
                    Model.WebInfo model=new Model.WebInfo();
                    model = bll.GetModel(1);
                    keys = model.hotsearch.Split('|');
                }
                else {
                    // Otherwise keywords come from the article (CurrentPage -1) or the menu given
                    // by id, split on the full-width comma. A missing record makes the keywords
                    // access throw.
                    if (CurrentPage == -1)//主页上的文章列表
                    {
                        BLL.Articles art = new BLL.Articles();
                        keys = art.GetModel(int.Parse(id)).keywords.Split('，');
                    }
                    else
                    {
                        BLL.Menu menu = new BLL.Menu();
                        keys = menu.GetModel(int.Parse(id)).keywords.Split('，');
                    }
                }
               
                // Each key replaces "keywords" in the template. An empty keyword field still
                // splits into one empty key, so the template is emitted once with blank text.
                for (int i = 0; i < keys.Length; i++)
                {
                    strb.Append(rep.Replace("keywords",keys[i].ToString()));
                }
               
             
            return strb.ToString();
        }
        #endregion
        #region 推荐
        /// <summary>
        /// 热门文章推荐
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>热门文章推荐结果Html</returns>
        public string HotArticles(Dictionary<string, string> dic)
        {
            //1.获取参数
            string rep = "", limit = "",types="";
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            #region 读取标签内容
            foreach (string k in keyCol)
            {
                if (k.ToString() == "rep")
                    rep = dic["rep"].ToString();
                if (k.ToString() == "limit")
                    limit = dic["limit"].ToString();
                if (k.ToString() == "types")
                    types = dic["types"].ToString();
            }
            #endregion
            // Without a "limit" parameter the count comes from the ArtList app setting.
            if (limit == "")
            {
                limit = ConfigurationManager.AppSettings["ArtList"];
            }
            BLL.Articles art = new BLL.Articles();
            List<Model.Articles> listArts = new List<Model.Articles>();
            // Only articles with tui set to 1 are used. "random" picks them in random order, and
            // "hot" and any other value take the newest by id.
            switch (types)
                {
                    case "hot":
                        listArts = art.GetModelList("tui==1 order by id desc limit " + limit);
                        break;
                    case "random":
                        listArts = art.GetModelList("tui==1  ORDER BY RANDOM() desc limit " + limit);
                        break;

                    default:
                         listArts = art.GetModelList("tui==1 order by id desc limit " + limit);
                         break;
                }
            
            // If no article has tui set, the newest articles with a non-zero menuid are used
            // instead; if there are none, a message is returned.
            if (listArts.Count > 0)
            {
                return LblReplace(listArts, rep);
            }else{
            listArts = art.GetModelList("1==1 and menuid!=0 order by id desc limit " + limit);
            if (listArts.Count > 0)
            {
                return LblReplace(listArts, rep);
            }
            else
            {
                return "网站没有文章";
            }
            }
        }
        #endregion

        #region 根据文章ID返回某篇文章
        /// <summary>
        /// 根据文章ID返回某篇文章
        /// </summary>
        /// <param name="dic">标签参数</param>
        /// <returns>文章列表HTML</returns>
        public string ArtContent(Dictionary<string, string> dic,string ArtId)
        {
            #region 获取标签内容
            Dictionary<string, string>.KeyCollection keyCol = dic.Keys;
            string rep = "";
            foreach (string k in keyCol)
            {
                if (k.ToString() == "rep")
                    rep = dic["rep"].ToString();
               
            }
            #endregion
            BLL.Articles bll = new BLL.Articles();
            Model.Articles model;
            // An empty ArtId returns a message; a non-numeric one makes int.Parse throw.
            if (ArtId == "") return "没有获得所需要的id";
            model = bll.GetModel(int.Parse(ArtId));
            if (model == null) return "参数不正确";
            return LblReplace(model, rep);
        }
        #endregion
        #region 无极限
        /// <summary>
        /// 无极限。合并多个类型的文章内容替换  根据修改规则修改
        /// </summary>
        /// <param name="rep">循环体</param>
        /// <returns></returns>
        private string LblReplace(List<Model.Articles> List, string rep)
        {
            StringBuilder html = new StringBuilder();
            // Renders each article with the same template and concatenates the results in list
            // order.
            for (int i = 0; i < List.Count; i++)
            {
                html.Append(LblReplace(List[i], rep));
            }
            return html.ToString();
        }

        /// <summary>
        /// 文章内容替换  根据修改规则修改
        /// </summary>
        ///<param name="model">要替换的模板</param>
        /// <param name="rep">循环体</param>
        /// <returns></returns>
        private string LblReplace(Model.Articles model, string rep)
        {
            // Placeholders are replaced in this chain order, and each Replace also scans the text
            // inserted by the earlier ones. Matching is case-sensitive, so "urls" does not touch
            // "productUrls". An empty handpic falls back to the logo under the configured template
            // folder. "times" takes the first 10 characters of addtime and "timey" takes 5
            // characters from index 5, so addtime must be at least 10 characters long. Each call
            // also queries the menu name and builds two links.
            return rep.Replace("ids", model.id.ToString())
                .Replace("descriptions", model.description)
                .Replace("urls", Urls("list", Convert.ToInt32(model.menuid), Convert.ToInt32(model.id)))
                .Replace("names", model.title)
                .Replace("pics", (model.handpic == "" ? ("/template/" + ConfigurationManager.AppSettings["Template"] +"images/logo.gif") : model.handpic))
                .Replace("times", model.addtime.Substring(0, 10))
                .Replace("timey", model.addtime.Substring(5, 5))
                .Replace("sources", model.source)
                .Replace("authors", model.author)
                .Replace("titles", model.title)
                .Replace("productUrls", model.productUrl)
                .Replace("keywords", model.keywords)
                .Replace("productprices", model.productprice)
                .Replace("productpic", model.productpic)
                .Replace("downurl", model.downurl)
                .Replace("discuss", model.discuss)
                .Replace("contents", model.content)
                .Replace("menuname",MenuName(Convert.ToInt32(model.menuid)))
                .Replace("menuurl", Urls("menu", Convert.ToInt32(model.menuid), 0));
               
        }

        /// <summary>
        /// 菜单替换 根据修改规则修改
        /// </summary>
        ///<param name="model">要替换的模板</param>
        /// <param name="rep">循环体</param>
        /// <returns></returns>
        private string LblReplaceMenu(Model.Menu model, string rep)
        {
            // Menu placeholders: "urls" becomes the menu's link from Urls and "keywordss" becomes
            // its keywords field. Every call rereads WebConfig and the menu record through Urls.
            return rep.Replace("urls", Urls("menu", model.Id, 0)).Replace("names", model.Name).Replace("descriptions", model.descript).Replace("keywordss", model.keywords);
        }

        /// <summary>
        /// 分页替换 根据修改规则修改
        /// </summary>
        ///<param name="MenuId">栏目ID</param>
        /// <param name="Pages">页码</param>
        /// <returns></returns>
        private string LblReplacePages(string MenuId,string Pages)
        {
            // WebConfig record 3 selects the link style: a value of "0" gives List.aspx query
            // links, and anything else gives static file names under OutputDirectoryShow.
            BLL.WebConfig bll = new BLL.WebConfig();
            Model.WebConfig model = bll.GetModel(3);
            if (model.value == "0"){ 
                string rep="";
                // Pages is empty for the first page or "__n" for zero-based page n. In query mode
                // "__3" becomes p=4, and an empty value becomes p=1.
                if (Pages != "")
                {
                    rep = (int.Parse(Pages.Replace("__","")) + 1).ToString();
                }
                else
                {
                    rep = "1";
                }
                return "List.aspx?q=" + MenuId+"&p="+rep+".html";
            }
            else {
                // In static mode the suffix is kept as "__n", so "__3" gives MenuId + "__3.html"
                // and an empty value gives MenuId + ".html".
                string rep = "";
                if (Pages == "" )
                {
                    rep = "";
                }
                else {
                    rep="__"+int.Parse(Pages.Replace("__","")).ToString();
                }
                return ConfigurationManager.AppSettings["OutputDirectoryShow"] + MenuId + rep + ".html";
            }
        }

        #endregion

        #region 统一页面链接后缀替换
        /// <summary>
        /// 统一页面链接后缀替换 根据修改规则修改
        /// </summary>
        ///<param name="types">类型</param>
        ///<param name="Menuid">菜单ID</param>
        ///<param name="Artid">文章ID</param>
        /// <returns></returns>
        public string Urls(string types, int Menuid, int Artid)
        {
            // Record 3's value chooses dynamic aspx links ("0") or static .html paths; it is read
            // again on every call.
            BLL.WebConfig bll = new BLL.WebConfig();
            Model.WebConfig model = bll.GetModel(3);
            string Url;
            if (model.value == "0")
            {
                try
                {
                    switch (types)
                    {
                        case "list"://返回文章链接
                            // Article links in dynamic mode depend only on the article id; Menuid
                            // is not used.
                            Url = "alone.aspx?q=" + Artid + ".html";
                            break;
                        case "menu"://返回菜单链接
                            BLL.Menu menu = new BLL.Menu();
                            Model.Menu mod = menu.GetModel(Menuid);
                            // The menu type picks the link: 1 or 2 gives the list page, 3 derives
                            // an article id from the stored url, 4 uses the stored url as is, and
                            // other types give "#".
                            if (mod.Types == 1 || mod.Types==2)
                            {
                                Url="List.aspx?q=" + Menuid.ToString() + ".html";
                            } else  if(mod.Types == 3){
                                // The text after the first '_' is taken with its last 5 characters
                                // dropped. For a url "x_12.html", it takes "12" and gives
                                // "alone.aspx?q=12.html".
                                Url = "alone.aspx?q=" + mod.url.Substring(mod.url.IndexOf('_')+1, mod.url.Length - mod.url.IndexOf('_') - 6) + ".html";
                            }
                            else  if(mod.Types == 4){
                                Url = mod.url;
                            }
                            else
                            {
                                Url = "#";
                            }
                            break;
                        default:
                            Url = "#";
                            break;
                    }
                }
                catch
                {
                    // Any exception in dynamic mode, such as a missing menu or a short url,
                    // produces "#".
                    Url = "#";
                }
            }
            else {
                switch (types)
                {
                    case "list"://返回文章链接
                        // Static article pages are named by menu id and article id, so article 9
                        // in menu 4 becomes OutputDirectoryShow + "4_9.html".
                        Url = ConfigurationManager.AppSettings["OutputDirectoryShow"] + Menuid + "_" + Artid + ".html";
                        break;
                    case "menu"://返回菜单链接
                        BLL.Menu menu = new BLL.Menu();
                        Model.Menu mod = menu.GetModel(Menuid);
                        // A missing menu throws on mod.Types inside this try, which falls back to
                        // the menu's own static page.
                        try
                        {
                            if (mod.Types == 1 || mod.Types==2)
                            {
                                Url = ConfigurationManager.AppSettings["OutputDirectoryShow"] + Menuid + ".html";
                            }
                            else if(mod.Types == 3)
                            {
                                // Type 3 menus use their stored url relative to
                                // OutputDirectoryShow, while other types, 4 included, use the
                                // stored url unchanged.
                                Url = ConfigurationManager.AppSettings["OutputDirectoryShow"] + mod.url;
                            }
                            else {
                                Url= mod.url;
                            }
                        }
                        catch
                        {
                            Url = ConfigurationManager.AppSettings["OutputDirectoryShow"] + Menuid + ".html";
                        }
                        break;
                    default:
                        Url = "#";
                        break;
                }
            }
            return Url;
        }
        #endregion
    }
}
