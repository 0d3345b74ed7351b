/*
 * Drives MainForm without a user by reaching its private fields and event handlers through
 * reflection. Controls are looked up by field name, handlers are invoked directly, and
 * Application.DoEvents pumps pending messages so their effects land before the next check. Modal
 * dialogs are answered by a WinForms timer whose ticks run inside the dialog's own message loop.
 * Test parallelization is off for the assembly because the window and Application.OpenForms are
 * shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Priritia.DesktopSearch.RenbeVio.Tests
{
    /// <summary>
    /// Drives the main window as a user would: finds its parts by name, clicks them and answers
    /// its dialogs.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Only non-public instance members are searched, so Get, Set and Call do not find public
        /// fields or methods.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static MainForm Start()
        {
            // Show plus one DoEvents lets the form load and lay out before a test touches it.
            MainForm v_Form = new MainForm();
            v_Form.Show();
            Application.DoEvents();
            return v_Form;
        }

        public static T Get<T>(object p_Owner, string p_Name)
        {
            // A missing field makes Field return null, and GetValue then throws
            // NullReferenceException. A wrong T throws InvalidCastException.
            return (T)Field(p_Owner.GetType(), p_Name).GetValue(p_Owner);
        }

        public static void Set(object p_Owner, string p_Name, object p_Value)
        {
            Field(p_Owner.GetType(), p_Name).SetValue(p_Owner, p_Value);
        }

        public static object Call(object p_Owner, string p_Name, params object[] p_Arguments)
        {
            // An exception thrown by the invoked method arrives wrapped in
            // TargetInvocationException. An unknown name fails with NullReferenceException.
            return p_Owner.GetType().GetMethod(p_Name, Private).Invoke(p_Owner, p_Arguments);
        }

        public static void Click(MainForm p_Form, string p_Name)
        {
            // The control is read from the form field of that name, so p_Name is the designer
            // field name and not the control's text.
            object v_Control = Get<object>(p_Form, p_Name);
            if (v_Control is ToolStripItem)
            {
                ((ToolStripItem)v_Control).PerformClick();
            }
            else if (v_Control is Button)
            {
                ((Button)v_Control).PerformClick();
            }
            else
            {
                // Links and pictures have no PerformClick: their handler is called as the click calls it.
                Call(p_Form, p_Name + (v_Control is LinkLabel ? "_LinkClicked" : "_Click"), v_Control, null);
            }
            // Pumps the messages the click raised before returning.
            Application.DoEvents();
        }

        public static void Type(MainForm p_Form, string p_Name, string p_Text)
        {
            // Setting Text raises TextChanged at once, so handlers hooked to it run before the
            // next assertion.
            Get<TextBox>(p_Form, p_Name).Text = p_Text;
        }

        public static bool Enabled(MainForm p_Form, string p_Name)
        {
            return Get<Control>(p_Form, p_Name).Enabled;
        }

        public static TreeNode Node(MainForm p_Form, string p_Text)
        {
            // Searches every level depth first and returns the first node with that text. No match
            // throws InvalidOperationException.
            return AllNodes(Get<TreeView>(p_Form, "tabTreeView").Nodes).First(v_Node => v_Node.Text == p_Text);
        }

        public static void Select(MainForm p_Form, string p_Text)
        {
            // Setting SelectedNode raises the tree's selection events, as a user's click would.
            Get<TreeView>(p_Form, "tabTreeView").SelectedNode = Node(p_Form, p_Text);
            Application.DoEvents();
        }

        public static string[] Tree(MainForm p_Form)
        {
            // Returns only the top-level node texts, in display order.
            return Get<TreeView>(p_Form, "tabTreeView").Nodes.Cast<TreeNode>().Select(v_Node => v_Node.Text).ToArray();
        }

        public static string[] Toolbar(MainForm p_Form)
        {
            return Get<ToolStrip>(p_Form, "mainToolbar").Items.Cast<ToolStripItem>().Select(v_Item => v_Item.Text).ToArray();
        }

        public static void ClickToolbar(MainForm p_Form, string p_Caption)
        {
            ToolStrip v_Toolbar = Get<ToolStrip>(p_Form, "mainToolbar");
            ToolStripItem v_Item = v_Toolbar.Items.Cast<ToolStripItem>().First(v_Entry => v_Entry.Text == p_Caption);
            // Calls the ItemClicked handler directly with the first item that has this caption.
            Call(p_Form, "mainToolbar_ItemClicked", v_Toolbar, new ToolStripItemClickedEventArgs(v_Item));
        }

        public static string[] Rows(MainForm p_Form, string p_List)
        {
            return Get<ListView>(p_Form, p_List).Items.Cast<ListViewItem>().Select(v_Item => v_Item.Text).ToArray();
        }

        /// <summary>
        /// Drops the dragged node on the target, with the state DragOver left for that target.
        /// </summary>
        public static void Drop(MainForm p_Form, string p_Dragged, string p_Target, string p_State)
        {
            TreeView v_Tree = Get<TreeView>(p_Form, "tabTreeView");
            // DragEventArgs carries screen coordinates, so a point 2 pixels inside the target
            // node's top-left corner is converted from tree coordinates.
            Point v_Target = v_Tree.PointToScreen(Node(p_Form, p_Target).Bounds.Location + new Size(2, 2));
            // The dragged TreeNode itself is the drag payload.
            DataObject v_Data = new DataObject(Node(p_Form, p_Dragged));
            // DragOver left this state for that target.
            Set(p_Form, "m_DragOverState", p_State);
            // No key state, with Move as both the allowed and the chosen effect.
            Call(p_Form, "tabTreeView_DragDrop", v_Tree, new DragEventArgs(v_Data, 0, v_Target.X, v_Target.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        /// <summary>
        /// Runs p_Action and answers each dialog it opens with p_Answer, a file dialog by choosing
        /// p_FileName; returns the dialogs' titles.
        /// </summary>
        public static List<string> Answer(DialogResult p_Answer, Action p_Action, string p_FileName = null)
        {
            List<string> v_Shown = new List<string>();
            // This is the WinForms timer, so its ticks run on the UI thread, inside whatever modal
            // loop p_Action opened.
            Timer v_Timer = new Timer();
            v_Timer.Interval = 200;
            v_Timer.Tick += delegate
            {
                // ToList takes a snapshot because answering a dialog closes it and changes
                // OpenForms.
                foreach (Form v_Dialog in Application.OpenForms.Cast<Form>().Where(v_Open => v_Open.Modal).ToList())
                {
                    v_Shown.Add(v_Dialog.Text);
                    // Mono's file dialog runs in a form that knows its dialog as "owner".
                    FieldInfo v_Owner = Field(v_Dialog.GetType(), "owner");
                    if (p_FileName != null && v_Owner != null)
                    {
                        object v_FileDialog = v_Owner.GetValue(v_Dialog);
                        Get<ComboBox>(v_FileDialog, "fileNameComboBox").Text = p_FileName;
                        Get<Button>(v_FileDialog, "openSaveButton").PerformClick();
                    }
                    else
                    {
                        // Setting DialogResult on a modal form closes it and makes ShowDialog
                        // return this value.
                        v_Dialog.DialogResult = p_Answer;
                    }
                }
            };
            v_Timer.Start();
            try
            {
                p_Action();
            }
            finally
            {
                // The timer is stopped even if p_Action throws, so a later test gets no stray
                // answers.
                v_Timer.Stop();
            }
            // The list is empty when p_Action opened no dialog.
            return v_Shown;
        }

        public static string TempFolder()
        {
            // A GUID in N format gives a fresh folder name of 32 hex digits, so tests never share
            // files.
            string v_Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(v_Folder);
            return v_Folder;
        }

        /// <summary>
        /// Finds a field of the type or of one of its bases, or null.
        /// </summary>
        private static FieldInfo Field(Type p_Type, string p_Name)
        {
            // GetField with NonPublic does not return private fields declared on a base type, so
            // each base is searched in turn.
            for (Type v_Type = p_Type; v_Type != null; v_Type = v_Type.BaseType)
            {
                FieldInfo v_Field = v_Type.GetField(p_Name, Private);
                if (v_Field != null)
                {
                    return v_Field;
                }
            }
            return null;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection p_Nodes)
        {
            foreach (TreeNode v_Node in p_Nodes)
            {
                // Yields each node before its descendants, a pre-order walk.
                yield return v_Node;
                foreach (TreeNode v_Child in AllNodes(v_Node.Nodes))
                {
                    yield return v_Child;
                }
            }
        }
    }
}
