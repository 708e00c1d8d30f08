/*
 * Builds and shows modal, fixed-size, centred wizard dialogs for patrol plan types: one for
 * creating a type, one for removing one and one for editing workflow field descriptions. Each call
 * makes a new WizardDialog, adds its pages in display order and hooks the shared w_Closed handler,
 * which does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace K9PatrolManage
{
    /// <summary>
    /// 巡检计划类型向导对话框
    /// </summary>
    public class InitWizardDialog
    {
        public void InitCreateWizard()
        {
            // The create wizard's pages run in the order they are added: start page, column link,
            // group creation, feedback columns, then plan type.
            WizardDialog wd = new WizardDialog();
            wd.Pages.Add(new Centrum());
            wd.Pages.Add(new StepLinkColumns());//列选择页
            wd.Pages.Add(new StepCreateGroup());
            wd.Pages.Add(new StepCreateFeedBack());//列建立页
            wd.Pages.Add(new StepCompType());//计划类型页
            wd.IsResizable = false;//禁止调整窗口大小
            wd.Header = "巡检计划类型创建向导";
            wd.CenterOnScreen();
            wd.ShowModal();
            wd.Closed += new EventHandler(w_Closed);
        }

        public void InitModifyWizard()
        {
            WizardDialog wd = new WizardDialog();
            wd.Pages.Add(new BaseModifyPage());
            wd.IsResizable = false;
            wd.Header = "巡检计划类型删除";
            wd.CenterOnScreen();
            wd.ShowModal();
            wd.Closed += new EventHandler(w_Closed);

        }

        /// <summary>
        /// 巡检流程描述字段编辑
        /// </summary>
        public void InitFlowManageWizard()
        {
            WizardDialog wd = new WizardDialog();
            wd.Pages.Add(new ManageFlowDescription());
            wd.IsResizable = false;
            wd.Header = "工作流程字段描述管理";
            wd.CenterOnScreen();
            wd.ShowModal();
            wd.Closed += new EventHandler(w_Closed);
        }

        private static void w_Closed(Object sender, EventArgs e)
        {

        }
    }


}
