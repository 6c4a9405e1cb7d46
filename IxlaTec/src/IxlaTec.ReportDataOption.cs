using System.Linq;
using ProjectSetting;
using LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        private void SetReportDataOption()
        {
            string jjklPic;
            string chtl;
            string taoRuTypeNameMain = string.Empty;
            string taoRuTypeNameChild = string.Empty;
            string subTitle = string.Empty;
            string headerTitle = string.Empty;
            int columnCount = 1;

            if (this.x95e05a162be95439 == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1136871594)))
            {
                if (this.x7f0564dea7e9bb08 && !this.xd6adc8311cfe680f)
                {
                    this.CalculateBraces();
                    taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 984277728));
                    subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1946812327));
                    columnCount = 11;
                    if (this.xc9ccdbf105d20995 == 1)
                    {
                        headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1939627695));
                    }
                    else
                    {
                        headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1052049910));
                    }
                }
                else if (this.xd6adc8311cfe680f && !this.x7f0564dea7e9bb08)
                {
                    if (this.xd4fe5d80078a93fe == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 595939834)))
                    {
                        this.计算支撑受力();
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1675767662));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 293028911));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1277353198));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 458216082));
                        }
                    }
                    else
                    {
                        this.x8a7aca0092ad155b();
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1386509744));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 108560118));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1200156696));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 156553249));
                        }
                    }
                }
                else if (this.x7f0564dea7e9bb08 && this.xd6adc8311cfe680f)
                {
                    if (this.xd4fe5d80078a93fe == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 459327852)))
                    {
                        this.sbByCal();
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1021166320));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 365941753));
                        subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 797787516));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 296318245));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 264816947));
                        }
                    }
                    else
                    {
                        this.CalculateBraceForces();
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1031003664));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1313132874));
                        subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1727168713));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 472014909));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1616508457));
                        }
                    }
                }
                else
                {
                    taoRuTypeNameMain = "";
                    columnCount = 8;
                    headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 773577989));
                }
            }
            else
            {
                if (this.x7f0564dea7e9bb08 && !this.xd6adc8311cfe680f)
                {
                    taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1795014801));
                    subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 647457213));
                    columnCount = 11;
                    if (this.xc9ccdbf105d20995 == 1)
                    {
                        headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1241543714));
                    }
                    else
                    {
                        headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1755603203));
                    }
                }
                else if (this.xd6adc8311cfe680f && !this.x7f0564dea7e9bb08)
                {
                    if (this.xd4fe5d80078a93fe == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 20147304)))
                    {
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 664395586));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1010699154));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1339355306));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1130892321));
                        }
                    }
                    else
                    {
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1621349388));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 511279346));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 269910149));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 331160058));
                        }
                    }
                }
                else if (this.x7f0564dea7e9bb08 && this.xd6adc8311cfe680f)
                {
                    if (this.xd4fe5d80078a93fe == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 618331664)))
                    {
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 59743090));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 947491126));
                        subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 688863727));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 872236384));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1206249756));
                        }
                    }
                    else
                    {
                        taoRuTypeNameMain = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 770552651));
                        taoRuTypeNameChild = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 133260011));
                        subTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1446423118));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 2021592083));
                        }
                        else
                        {
                            headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 36410923));
                        }
                    }
                }
                else
                {
                    taoRuTypeNameMain = "";
                    columnCount = 8;
                    headerTitle = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 2134318549));
                }
            }

            base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 714903715)), columnCount);
            base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 2142814607)), taoRuTypeNameMain);
            base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 120280268)), string.Concat(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1982745075)), headerTitle, string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 216826306))));

            if (taoRuTypeNameChild != "")
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1383209968)), string.Concat(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 62054197)), taoRuTypeNameChild, string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1420678068))));
            }
            else
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1495557074)), "");
            }

            if (subTitle != "")
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1735510752)), string.Concat(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1240520037)), subTitle, string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1284803561))));
            }
            else
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1895684862)), "");
            }

            if (this.x20e4ea1530978ce7 == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1330452466)))
            {
                jjklPic = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 499096167));
            }
            else
            {
                jjklPic = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 445275853));
            }

            if (this.x6488943b96285d47 == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 927105900)))
            {
                chtl = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 241820129));
            }
            else
            {
                chtl = string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1148394302));
            }

            base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 481643253)), string.Concat(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1011221960)), jjklPic, string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 793118476))));
            base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 352776655)), string.Concat(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1057577243)), chtl, string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 333436288))));

            if (this.x374ef0374fcbb678 == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1151283932)))
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1892692977)), string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1075242140)));
            }
            else if (this.x374ef0374fcbb678 == string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1678562654)))
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1383041906)), string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 1887977250)));
            }
            else
            {
                base.SetReportField(string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 378863628)), string.Intern(xb9d8bb5e6df032aa.x1110bdd110cdcea4._d574bb1a8f3e9cbc("", 9304310)));
            }
        }
    }
}
