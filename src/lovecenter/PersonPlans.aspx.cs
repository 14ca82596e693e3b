using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Marry.DAL;
using Marry.DAL.Details;
using System.Collections.Generic;

public partial class lovecenter_PersonPlans : System.Web.UI.Page
{
    protected Mry_personuserDetails pud = new Mry_personuserDetails();
    protected string type = "";
    protected List<Dictionary<string, string>> ds = new List<Dictionary<string, string>>();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Utils.GetLoginedUserDescr().UserType == LoginedUserDescription.EnumUserType.Business)
            {
                Utils.ShowUCenterMessage("抱歉，本功能仅限个人用户使用。", "/lovecenter/");
            }
            this.type = Request.QueryString["type"];
            if (this.type == null) {
                this.type = "1";
            }
            //文件名只取 type 的最后一段，文件总在 personplans 目录里
            string filename = Server.MapPath("~/UploadFiles/personplans/" + Utils.GetLoginedUserDescr().uid + "_" + System.IO.Path.GetFileName(this.type.Replace('\\', '/')) + ".xml");
            DateTime dtDate = DateTime.Now;
            using (Marry.DAL.Mry_personuser pu = new Mry_personuser())
            {
                pud = pu.GetDetails(Utils.GetLoginedUserDescr().uid);
                if (Request.QueryString["date"] != null && this.type == "2")
                {
                    try { dtDate = Convert.ToDateTime(Request.QueryString["date"]); } catch { dtDate = pud.marrydate; }
                    pud.marrydate = dtDate;
                    pu.Update(pud);

                        
                }else if (this.type == "1" ) {
                    dtDate = pud.engagementdate;
                }
                else
                {
                    dtDate = pud.marrydate;
                }

            }
            if (dtDate.Year == Utils.MinDate.Year) {
                if (this.type == "1")
                {
                    Utils.ShowUCenterMessage("抱歉，您必须先设置订婚日期。", "/lovecenter/PersonInfo.aspx");
                }
                else {
                    Utils.ShowUCenterMessage("抱歉，您必须先设置结婚日期。", "/lovecenter/PersonInfo.aspx");
                }
            }

            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filename)))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
            }
            if (!System.IO.File.Exists(filename) || Request.QueryString["act"] == "clear")
            {
                if (this.type == "1")
                {
                    //添加定婚日程表默认项目
                    ds.Insert(0, GetItem(dtDate.AddDays(-2 * 30), "购买订婚所需六大礼"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-50), "协调订婚方式及程序"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-31), "决定酒席地点"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-25), "决定订婚日的人员及车辆"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-20), "决定订婚当日的服饰"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-15), "准备订婚戒指"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-10), "新娘与化妆师约定当日的化妆及造型时间"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-7), "确认酒席菜色"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-6), "再次确定人员名单、车辆"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-5), "检查聘礼项目及数量"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-4), "准备甜茶、杯子、托盘、高低椅等物品"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-3), "确认化妆及美发时间"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-2), "购买鞭炮"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.01), "提领明天要用的红包和压桌钱"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.02), "戒指和所有的礼服、首饰、配件、鞋子就定位放好，以免慌乱"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.03), "避免当天眼睛泛肿，少喝点水，早点睡觉吧"));
                }
                else
                {
                    
                    //添加结婚日程表默认项目
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 13), "双方家长见面以商量有关细节"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 13 + 10), "算好新人生辰八字以决定结婚日期"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 13 + 15), "草拟婚礼预算"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 13 + 20), "决定婚礼形式"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.01), "会场信息收集"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.02), "婚纱摄影信息收集"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.03), "婚庆公司信息收集"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.04), "蜜月旅行信息收集"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.05), "预定宴客场地及席次"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-365 + 0.06), "新居确认及装修"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 6), "排期办理注册手续或预定教堂"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 6 + 10), "决定伴郎伴娘、兄弟姐妹团、花童花女的人选"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 6 + 20), "选购婚戒和其他珠宝金饰及饰品"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 6 + 30), "如度身定制婚纱，应开始与设计师沟通并首次量身"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 6 + 40), "如租借婚纱礼服，应提早挑选并落实预留"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 15), "指定全套护肤美容、健身瘦身的疗程"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 18), "为伴郎伴娘、花童花女及双方家长定制或选购礼服"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 20), "与选定的婚庆公司确认婚礼方案"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 22), "设计及印制喜帖及其他婚礼印刷品"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 24), "订购回礼礼物"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 26), "选定合适的花店订购花球、头花、襟花、会场及婚车用花"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 5 + 28), "通知外地亲友，并未他们的到来安排交通住宿事宜"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 10), "预约婚前健康检查及辅导"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 20), "选定蜜月地点及行程 ( 如去国外则开始办理护照 ) ，并向公司请婚假"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 25), "新生活 List 制作 ( 选购家具家电．寝具等 )"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 30), "举行第一次婚礼筹委会会议，全面沟通婚礼事宜"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 35), "选定影楼及摄影师，拍摄婚纱照"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 40), "预约好婚礼当天的化妆师、发型师及摄影师，并试妆、试发"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 45), "准备嫁妆"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 4 + 50), "第一次礼服试身"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 - 1), "安排酒席试菜"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 10), "预订结婚蛋糕、婚宴餐酒"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 15), "决定礼车"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 20), "新房完成布置装潢"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 25), "新娘开始保养皮肤"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 30), "第二次婚礼筹委会会议，详细确认所有成员及其负责项目"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 32), "制定婚礼各项工作流程表、工作负责人联系表、婚礼物品及负责人清单"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 33), "寄发喜帖"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 34), "第二次礼服试身，准备合适的内衣和鞋子"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 35), "撰写婚礼致词，与司仪沟通婚礼主持细节要求"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 36), "购买结婚礼仪用品，如嘉宾题名册、利是封等"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 * 30 * 2 + 37), "拟定宾客名单，估计出席人数"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-15), "婚礼筹委会最后阶段会议，再次确认婚礼各项工作安排，确定当日工作人员、司机、收礼金者、招待等"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-14), "电话确定宾客人数并安排桌次"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-12), "购买喜糖或喜饼"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-8 + 0.01), "确定最后婚宴席数，宴客菜色"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-8 + 0.02), "预算并安排各婚宴款项"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-7), "购买婚宴所需杂物，如糖果、瓜子、烟酒等"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-6 + 0.02), "准备红包袋，及宴客场地的所有文具"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-6 + 0.03), "在家中张贴喜字，买鞭炮"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-5 + 0.02), "男方选购行聘礼品"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-5 + 0.03), "女方选购回礼礼物"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-4), "向亲友及工作人员确认当日工作流程和内容"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-3 + 0.01), "如去教堂需要准备结婚证书"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-3 + 0.02), "开始收拾蜜月行装"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-2), "作最后的全身美容美发护理"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.01), "拿取婚纱及礼服，确认衣服首饰配套穿戴次序，定位放好"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.02), "拿取所需鲜花"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.03), "核对全部婚礼流程表格，确认物品齐全"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.04), "提领明天要用的礼金和红包"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.05), "预备食物招待陪嫁姐妹"));
                    ds.Insert(0, GetItem(dtDate.AddDays(-1 + 0.06), "提早睡觉，养足精神，少喝点水，明天结婚喽！"));
                }
                SortDS();
                Write(filename);
            }
            else
            {
                ds = ObjectXMLSerializer<List<Dictionary<string, string>>>.Deserialize(System.IO.File.ReadAllText(filename));
            }

        }
    }

    protected Dictionary<string, string> GetItem(DateTime date, string descr)
    {
        Dictionary<String, String> item = new Dictionary<string, string>();
        item.Add("id", Guid.NewGuid().ToString().Replace("-", ""));
        item.Add("status", "False");
        item.Add("date", date.ToString());
        item.Add("descr", descr);
        return item;
    }

    protected void Write(string localfilename)
    {
        if (!System.IO.File.Exists(localfilename))
        {
            System.IO.File.Delete(localfilename);
        }
        System.IO.File.WriteAllText(localfilename, ObjectXMLSerializer<List<Dictionary<string, string>>>.Serialize(ds));
    }
    protected void SortDS()
    {
        ds.Sort(new Comparison<Dictionary<string, string>>(SortCallback));
    }

    protected int SortCallback(Dictionary<string, string> first, Dictionary<string, string> second)
    {
        return Convert.ToDateTime(first["date"]).CompareTo(Convert.ToDateTime(second["date"]));
    }
}
