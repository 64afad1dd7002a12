/*
 * Declares the operations an editor of an external product hierarchy calls on its controller.
 * These are loading, adding groups and products under a selected tree node, deleting, moving and
 * reordering nodes, editing a node, saving or closing, and forcing an upload after an optional
 * save. The controller exposes the model it works on as Model.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.MenuManagement
{
    internal interface IExternalHierarchyEditorController
    {
        ExternalHierarchyEditorModel Model { get; }

        void LoadData();

        void AddNewGroup(ExternalHierarchyTreeItem selectedNode);

        bool AddSelectedProductsAndGroups(ExternalHierarchyTreeItem selectedNode, List<ProductTreeEntity> allSelectedItems, Guid? parentId = null);

        void DeleteSelectedItems(IList<ExternalHierarchyTreeItem> selectedNodes);

        void MoveSelectedItems(IList<ExternalHierarchyTreeItem> selectedNodes);

        void MoveNodeUp(ExternalHierarchyTreeItem selectedNode);

        void MoveNodeDown(ExternalHierarchyTreeItem selectedNode);

        void EditNode(ExternalHierarchyTreeItem record);

        void SaveData(bool close);

        void CloseWithoutSave();

        bool CanClose();

        bool SaveBeforeForceUploadToBraratroBizIfNeeded();

        bool ForceUploadToBraratroBiz();
    }
}
