namespace SolvaRel.IFCExtentions
{
    /// <summary>
    /// IFC 版本
    /// </summary>
    public enum IfcVersionWrap
    {
        //
        // 摘要:
        //     Autodesk默认值
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionDefault", "Default")]
        Default = 0,
        //
        // 摘要:
        //     需要IFC BCA规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFCBCA", "IFC BCA")]
        IFCBCA = 8,
        //
        // 摘要:
        //     需要IFC 2x2规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFC2x2", "IFC 2x2")]
        IFC2x2 = 9,
        //
        // 摘要:
        //     需要IFC 2x3规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFC2x3", "IFC 2x3")]
        IFC2x3 = 10,
        //
        // 摘要:
        //     需要IFC GSA及COBIE 2010规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFCCOBIE", "IFC GSA COBIE 2010")]
        IFCCOBIE = 17,
        //
        // 摘要:
        //     需要IFC 2x3 Coordination View 2.0规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFC2x3CV2", "IFC 2x3 Coordination View 2.0")]
        IFC2x3CV2 = 21,
        //
        // 摘要:
        //     需要IFC 4规范
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelIFCVersionIFC4", "IFC 4")]
        IFC4 = 23
    }


    /// <summary>
    /// 边界导出等级
    /// </summary>
    public enum IfcSpaceBoundaryLevel
    {
        // 摘要:
        //     不导出IfcRelSpaceBoundary实体
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelSpaceBoundaryLevelNone", "None")]
        None = 0,
        //
        // 摘要:
        //     导出IfcRelSpaceBoundary实体
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelSpaceBoundaryLevelLeve1", "Level 1")]
        Leve1 = 1,
        //
        // 摘要:
        //     导出IfcRelSpaceBoundary和IfcRelSpaceBoundary2ndLevel实体
        [SolvaRel.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm.Localized("labelSpaceBoundaryLevelLeve2", "Level 2")]
        Level2 = 2
    }
}
