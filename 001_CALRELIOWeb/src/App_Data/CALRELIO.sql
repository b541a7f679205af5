-- CALRELIO 数据库结构与初始数据（SQLite）。menu 与 Articles 的 id 不用 AUTOINCREMENT：Menu/Add 以 GetMaxId()+1 预知新 id。
-- 启动脚本和测试用 sqlite3 由此文件建库 App_Data/CALRELIO.db

create table Address (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT,
  phone TEXT,
  address TEXT,
  sheng TEXT,
  shi TEXT,
  xian TEXT,
  age TEXT,
  allphone TEXT,
  Email TEXT,
  Sex TEXT,
  work TEXT,
  state INTEGER,
  type INTEGER,
  userid INTEGER
);
create table Admin (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  nikename TEXT,
  password TEXT,
  name TEXT
);
create table Ads (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  title TEXT,
  dialog TEXT,
  releasedate TEXT,
  url TEXT,
  video TEXT,
  price NUMERIC,
  compname TEXT,
  phone TEXT,
  wxqrcode TEXT,
  advantage TEXT,
  identifying TEXT,
  contact TEXT,
  workprice NUMERIC,
  address TEXT,
  workname TEXT,
  linkimage TEXT,
  qq TEXT,
  tousu_phone TEXT,
  baozheng TEXT,
  endtime TEXT,
  images TEXT,
  types INTEGER
);
create table Articles (
  id INTEGER PRIMARY KEY,
  title TEXT,
  keywords TEXT,
  description TEXT,
  author TEXT,
  authorid INTEGER,
  content TEXT,
  menuid INTEGER,
  addtime TEXT,
  addtimeunix TEXT,
  source TEXT,
  handpic TEXT,
  hot INTEGER,
  types INTEGER,
  tui INTEGER,
  productUrl TEXT,
  productprice TEXT,
  productpic TEXT,
  downurl TEXT,
  discuss TEXT,
  states INTEGER
);
create table Error (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  content TEXT,
  domian TEXT,
  type TEXT,
  url TEXT
);
create table K2_Order_List (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  address INTEGER,
  addtime TEXT,
  paystate INTEGER,
  price NUMERIC,
  Product_List TEXT,
  state INTEGER,
  userid TEXT
);
create table Links (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT,
  url TEXT,
  pic TEXT,
  orders INTEGER,
  types INTEGER
);
create table menu (
  id INTEGER PRIMARY KEY,
  FatherMenuId INTEGER,
  Name TEXT,
  Orders INTEGER,
  keywords TEXT,
  descript TEXT,
  Types INTEGER,
  url TEXT,
  Groups INTEGER,
  states INTEGER,
  templateart TEXT,
  templatelist TEXT
);
create table MessageBoard (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT,
  phone TEXT,
  content TEXT,
  email TEXT,
  qq TEXT,
  title TEXT,
  addtime TEXT,
  states INTEGER
);
create table ProductList (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  fatherid INTEGER,
  name TEXT,
  orders INTEGER,
  states INTEGER
);
create table ProductOrder (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  content TEXT,
  email TEXT,
  name TEXT,
  phone TEXT,
  qq TEXT,
  states INTEGER,
  title TEXT,
  types INTEGER,
  productid INTEGER,
  address TEXT
);
create table SlidePicUrl (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  pic TEXT,
  url TEXT,
  orders INTEGER,
  name TEXT,
  types INTEGER,
  states INTEGER
);
create table U_Emali_Validation (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  Email TEXT,
  UserId INTEGER
);
create table U_fund (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  money NUMERIC,
  userid INTEGER
);
create table U_LoginRecode (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  Userid INTEGER,
  ip TEXT
);
create table U_Menu (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT,
  Types INTEGER,
  Orders INTEGER,
  FatherMenuId INTEGER,
  keywords TEXT,
  descript TEXT
);
create table U_Menu_Operation_ecords (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  msg TEXT,
  userid INTEGER,
  addtime TEXT
);
create table U_Msg (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  msg TEXT,
  msgtitle TEXT,
  types INTEGER,
  UserId INTEGER,
  State INTEGER,
  Addtimes TEXT
);
create table U_Msg_Reply (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  msg TEXT,
  MsgId INTEGER,
  UserId INTEGER
);
create table U_Pay (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  addtime TEXT,
  amount NUMERIC,
  number TEXT,
  usreid INTEGER,
  state INTEGER
);
create table users (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  Names TEXT,
  Pass TEXT,
  NikeNames TEXT,
  Email TEXT,
  Addtime TEXT,
  store INTEGER
);
create table U_Withdrawal (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  bandkname TEXT,
  username TEXT,
  UserBankKaiHu TEXT,
  UserCardId TEXT,
  UserReadName TEXT,
  money NUMERIC,
  moneyTrue NUMERIC,
  poundage NUMERIC,
  returntime TEXT,
  states INTEGER,
  msg TEXT,
  userid INTEGER
);
create table User_Info (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  address TEXT,
  userid INTEGER
);
create table User_Work_Info (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT,
  position TEXT,
  info TEXT,
  business TEXT,
  userid INTEGER
);
create table WebConfig (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  key TEXT,
  value TEXT
);
create table WebInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT,
  yingxiao TEXT,
  webindexname TEXT,
  templatepath TEXT,
  websitename TEXT,
  record TEXT,
  QQ TEXT,
  postcode TEXT,
  phone TEXT,
  keywords TEXT,
  footwords TEXT,
  email TEXT,
  description TEXT,
  copyright TEXT,
  companyname TEXT,
  allphone TEXT,
  address TEXT,
  hotsearch TEXT
);

-- 1 水印类型(key=1 文字水印，value 为文字)，2 水印开关(value=1 加水印)，3 静态化开关(value=0 动态)
insert into WebConfig(id, key, value) values(1, '1', 'CALRELIO');
insert into WebConfig(id, key, value) values(2, '1', '0');
insert into WebConfig(id, key, value) values(3, '1', '0');
insert into WebInfo(id, yingxiao, webindexname, templatepath, websitename, record, QQ, postcode, phone, keywords, footwords, email, description, copyright, companyname, allphone, address, hotsearch)
  values(1, '', '首页', 'default/', 'CALRELIO', '', '', '', '', 'CALRELIO', 'http://localhost/', '', 'CALRELIO', 'Copyright CALRELIO', 'CALRELIO', '', '', '新闻|产品');
-- 后台管理员，登录名 admin，初始密码 admin
insert into Admin(id, name, nikename, password) values(1, 'admin', 'admin', 'admin');
-- 两组菜单的根，各自指向自己
insert into menu(id, FatherMenuId, Name, Orders, Groups, states) values(1, 1, '顶级菜单', 0, 1, 1);
insert into menu(id, FatherMenuId, Name, Orders, Groups, states) values(2, 2, '顶级菜单', 0, 2, 1);
-- 产品分类的根
insert into ProductList(id, fatherid, name, orders, states) values(1, 1, '顶级分类', 0, 1);
-- 首页“关于我们”块（模板 {atulu $artduan$ id=1 ...}）所读的碎片，后台 碎片 → 修改
insert into Articles(id, title, description, author, authorid, content, menuid, addtime, addtimeunix, hot, types, tui, states)
  values(1, '关于我们', '这里是网站简介，请在后台 碎片 中修改。', '超级管理员', 1, '', 0, '2026-01-01 00:00:00', '1767225600', 0, 4, 0, 1);
-- 购买页所指的两页：/html/13.html 产品列表，/html/14_39.html 付款页（把订单的 number、price、name 带到支付宝付款表单）
insert into menu(id, FatherMenuId, Name, Orders, Types, url, Groups, states, templateart, templatelist) values(13, 1, '产品', 13, 2, '', 1, 1, '', '');
insert into menu(id, FatherMenuId, Name, Orders, Types, url, Groups, states, templateart, templatelist) values(14, 1, '付款', 14, 3, '14_39.html', 1, 1, '', '');
insert into Articles(id, title, author, authorid, content, menuid, addtime, addtimeunix, hot, types, tui, states)
  values(39, '付款', '超级管理员', 1, '<p>订单已生成，请付款。</p><p><a id="pay" href="/alipay/alipay.aspx">去支付宝付款</a></p><script type="text/javascript">document.getElementById("pay").href += location.search;</script>', 14, '2026-01-01 00:00:00', '1767225600', 0, 3, 0, 1);
