/*
 * Click handlers for the main window's Data menu: each one opens its maintenance form modally and
 * disposes of it once it closes, and nothing is passed in or read back.
 */
using System;
using System.Windows.Forms;
using SolreRen.UserElec;
using SolreRen.UserWater;

namespace TorviNia
{
  /// <summary>
  /// 主窗口“数据”菜单的各项：电器元件维护、机械定额表、用电参数设置、工程用水维护
  /// </summary>
  public static class WaterAndElecDataMenu
  {
    public static void EleMrg_Click(object sender, EventArgs e)
    {
      using (Form form = new UserElec_EleMrg())
        form.ShowDialog();
    }

    /// <summary>
    /// This uses the parameterless constructor; the power editor opens the same table with false
    /// and reads back its selected Guid list.
    /// </summary>
    public static void MachineRationTable_Click(object sender, EventArgs e)
    {
      using (Form form = new UserElec_MachineRationTable())
        form.ShowDialog();
    }

    public static void ProjectParameterSetting_Click(object sender, EventArgs e)
    {
      using (Form form = new UserElec_ProjectParameterSetting())
        form.ShowDialog();
    }

    public static void ProjectUseWater_Click(object sender, EventArgs e)
    {
      using (Form form = new UserWater_ProjectUseWaterMaintenance())
        form.ShowDialog();
    }
  }
}
