/*
 * One role choice: the name shown in the role list and its code.
 */
namespace Solmeren.TaxHelper.App_Code
{
    /// <summary>
    /// 办税角色下拉框的项
    /// </summary>
    public class CboxRoleModel
    {
        public string CboxRoleName { get; set; }

        public string CboxRoleValue { get; set; }
    }
}
