/*
 * Picks the report layout for the scaffold's support arrangement and, in one mode, runs the
 * matching force calculation before writing the layout fields. A first choice on x95e05a162be95439
 * decides whether any calculation runs. Within it, hasStrut and hasTie select one of four cases,
 * TieType splits the tie cases, and xc9ccdbf105d20995 chooses between two header titles. The
 * chosen column count, type names, subtitle and header are then written, followed by picture names
 * chosen from BraceAngleInputType and x6488943b96285d47 and a field picked by BraceConnectionType.
 * All keys and texts come from StringDecoder.Decode and are interned before use.
 */
using System.Linq;
using ProjectSetting;
using LXLModel;

namespace IxlaTec
{
    public partial class IxlaTec : ProjectSetting.CalBaseClass
    {
        /// <summary>
        /// Every path through the branches below assigns columnCount, taoRuTypeNameMain and
        /// headerTitle, so their starting values never reach the report; taoRuTypeNameChild and
        /// subTitle stay string.Empty unless a branch sets them.
        /// </summary>
        private void SetReportDataOption()
        {
            string jjklPic;
            string chtl;
            string taoRuTypeNameMain = string.Empty;
            string taoRuTypeNameChild = string.Empty;
            string subTitle = string.Empty;
            string headerTitle = string.Empty;
            int columnCount = 1;

            // Only in this branch is a force calculation run before the layout is chosen; the else
            // branch below picks the same kinds of layout with no calculation.
            if (this.x95e05a162be95439 == string.Intern(StringDecoder.Decode("", 1136871594)))
            {
                // Strut only: CalculateBraces runs, and the layout gets 11 columns and a subtitle
                // but no child name.
                if (this.hasStrut && !this.hasTie)
                {
                    this.CalculateBraces();
                    taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 984277728));
                    subTitle = string.Intern(StringDecoder.Decode("", 1946812327));
                    columnCount = 11;
                    // A value of 1 picks the first header; any other value, including 0, picks the
                    // second, and the same rule holds in every case below.
                    if (this.xc9ccdbf105d20995 == 1)
                    {
                        headerTitle = string.Intern(StringDecoder.Decode("", 1939627695));
                    }
                    else
                    {
                        headerTitle = string.Intern(StringDecoder.Decode("", 1052049910));
                    }
                }
                else if (this.hasTie && !this.hasStrut)
                {
                    if (this.TieType == string.Intern(StringDecoder.Decode("", 595939834)))
                    {
                        this.计算支撑受力();
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1675767662));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 293028911));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1277353198));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 458216082));
                        }
                    }
                    else
                    {
                        // CalculateRopeForces reads BraceDistances and BeamResult.AllZZFL, so both
                        // must be ready before this branch is reached.
                        this.CalculateRopeForces();
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1386509744));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 108560118));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1200156696));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 156553249));
                        }
                    }
                }
                else if (this.hasStrut && this.hasTie)
                {
                    if (this.TieType == string.Intern(StringDecoder.Decode("", 459327852)))
                    {
                        this.sbByCal();
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1021166320));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 365941753));
                        subTitle = string.Intern(StringDecoder.Decode("", 797787516));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 296318245));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 264816947));
                        }
                    }
                    else
                    {
                        this.CalculateBraceForces();
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1031003664));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 1313132874));
                        subTitle = string.Intern(StringDecoder.Decode("", 1727168713));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 472014909));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1616508457));
                        }
                    }
                }
                else
                {
                    taoRuTypeNameMain = "";
                    columnCount = 8;
                    headerTitle = string.Intern(StringDecoder.Decode("", 773577989));
                }
            }
            else
            {
                if (this.hasStrut && !this.hasTie)
                {
                    taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1795014801));
                    subTitle = string.Intern(StringDecoder.Decode("", 647457213));
                    columnCount = 11;
                    if (this.xc9ccdbf105d20995 == 1)
                    {
                        headerTitle = string.Intern(StringDecoder.Decode("", 1241543714));
                    }
                    else
                    {
                        headerTitle = string.Intern(StringDecoder.Decode("", 1755603203));
                    }
                }
                else if (this.hasTie && !this.hasStrut)
                {
                    if (this.TieType == string.Intern(StringDecoder.Decode("", 20147304)))
                    {
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 664395586));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 1010699154));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1339355306));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1130892321));
                        }
                    }
                    else
                    {
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 1621349388));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 511279346));
                        columnCount = 11;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 269910149));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 331160058));
                        }
                    }
                }
                else if (this.hasStrut && this.hasTie)
                {
                    if (this.TieType == string.Intern(StringDecoder.Decode("", 618331664)))
                    {
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 59743090));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 947491126));
                        subTitle = string.Intern(StringDecoder.Decode("", 688863727));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 872236384));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 1206249756));
                        }
                    }
                    else
                    {
                        taoRuTypeNameMain = string.Intern(StringDecoder.Decode("", 770552651));
                        taoRuTypeNameChild = string.Intern(StringDecoder.Decode("", 133260011));
                        subTitle = string.Intern(StringDecoder.Decode("", 1446423118));
                        columnCount = 13;
                        if (this.xc9ccdbf105d20995 == 1)
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 2021592083));
                        }
                        else
                        {
                            headerTitle = string.Intern(StringDecoder.Decode("", 36410923));
                        }
                    }
                }
                else
                {
                    taoRuTypeNameMain = "";
                    columnCount = 8;
                    headerTitle = string.Intern(StringDecoder.Decode("", 2134318549));
                }
            }

            // The column count is written as a number, while the header is wrapped between two
            // decoded texts.
            base.SetReportField(string.Intern(StringDecoder.Decode("", 714903715)), columnCount);
            base.SetReportField(string.Intern(StringDecoder.Decode("", 2142814607)), taoRuTypeNameMain);
            base.SetReportField(string.Intern(StringDecoder.Decode("", 120280268)), string.Concat(string.Intern(StringDecoder.Decode("", 1982745075)), headerTitle, string.Intern(StringDecoder.Decode("", 216826306))));

            // When a branch set a child name, it is wrapped and written under one key; otherwise
            // an empty value is written under a separate key.
            if (taoRuTypeNameChild != "")
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1383209968)), string.Concat(string.Intern(StringDecoder.Decode("", 62054197)), taoRuTypeNameChild, string.Intern(StringDecoder.Decode("", 1420678068))));
            }
            else
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1495557074)), "");
            }

            // Same pattern for subTitle, again with a different key on each side.
            if (subTitle != "")
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1735510752)), string.Concat(string.Intern(StringDecoder.Decode("", 1240520037)), subTitle, string.Intern(StringDecoder.Decode("", 1284803561))));
            }
            else
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1895684862)), "");
            }

            // jjklPic and chtl are each one of two decoded names, chosen by BraceAngleInputType
            // and x6488943b96285d47 independently of the layout above.
            if (this.BraceAngleInputType == string.Intern(StringDecoder.Decode("", 1330452466)))
            {
                jjklPic = string.Intern(StringDecoder.Decode("", 499096167));
            }
            else
            {
                jjklPic = string.Intern(StringDecoder.Decode("", 445275853));
            }

            if (this.x6488943b96285d47 == string.Intern(StringDecoder.Decode("", 927105900)))
            {
                chtl = string.Intern(StringDecoder.Decode("", 241820129));
            }
            else
            {
                chtl = string.Intern(StringDecoder.Decode("", 1148394302));
            }

            // Both picture names are wrapped between a decoded prefix and suffix before being
            // written.
            base.SetReportField(string.Intern(StringDecoder.Decode("", 481643253)), string.Concat(string.Intern(StringDecoder.Decode("", 1011221960)), jjklPic, string.Intern(StringDecoder.Decode("", 793118476))));
            base.SetReportField(string.Intern(StringDecoder.Decode("", 352776655)), string.Concat(string.Intern(StringDecoder.Decode("", 1057577243)), chtl, string.Intern(StringDecoder.Decode("", 333436288))));

            // BraceConnectionType selects one of three key and value pairs; a value matching
            // neither comparison falls to the last pair.
            if (this.BraceConnectionType == string.Intern(StringDecoder.Decode("", 1151283932)))
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1892692977)), string.Intern(StringDecoder.Decode("", 1075242140)));
            }
            else if (this.BraceConnectionType == string.Intern(StringDecoder.Decode("", 1678562654)))
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 1383041906)), string.Intern(StringDecoder.Decode("", 1887977250)));
            }
            else
            {
                base.SetReportField(string.Intern(StringDecoder.Decode("", 378863628)), string.Intern(StringDecoder.Decode("", 9304310)));
            }
        }
    }
}
