/*
 * Models a permission type record keyed by permissiontypeid, with no UniqueID set.
 */
namespace garreLix {
    public class PermissionTypes : SQLTable {
        public PermissionTypes() {
            KeyID = "permissiontypeid";
        }

        public string permissioname { get; set; }
        public string permcode { get; set; }
        
    }
}
