/*
 * Extension methods that expand every node of a WPF TreeView or select one data item in it. Both
 * walk down from the TreeView through each item's TreeViewItem container, expanding nodes so that
 * their child containers get generated. When a node's children are not generated yet, the walk
 * resumes from a one-shot StatusChanged handler once generation finishes. Expansion or selection
 * of deeper items can therefore complete after the call has returned.
 */
using System;
using System.Windows.Controls;

namespace CommonControls.TreeViewHelper
{
    public static class TreeViewHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExpandAll(this TreeView treeView)
        {
            ExpandSubContainers(treeView);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ExpandSubContainers(ItemsControl e)
        {
            foreach (object item in e.Items)
            {
                // ContainerFromItem yields null for items with no generated container, and those
                // branches are skipped without being expanded.
                TreeViewItem currentContainer = e.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (currentContainer != null && currentContainer.Items.Count > 0)
                {
                    currentContainer.IsExpanded = true;
                    // Expanding is what triggers child generation. If the containers already
                    // exist, recurse now; otherwise wait for the generator.
                    if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        ExpandSubContainers(currentContainer);
                    }
                    else
                    {
                        // Setting eh to null first lets the delegate refer to itself so it can
                        // unsubscribe.
                        EventHandler eh = null;
                        eh = delegate
                        {
                            // StatusChanged also fires for intermediate states, so the handler
                            // acts only on ContainersGenerated and then detaches to run once.
                            if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                ExpandSubContainers(currentContainer);
                                currentContainer.ItemContainerGenerator.StatusChanged -= eh;
                            }
                        };

                        currentContainer.ItemContainerGenerator.StatusChanged += eh;
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SelectItem(this TreeView treeView, Object item)
        {
            SelectSubContainer(treeView, item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Boolean SelectSubContainer(ItemsControl e, Object x)
        {
            foreach (Object item in e.Items)
            {
                // The == on object compares references, so only the exact instance matches, not an
                // equal value.
                if (item == x)
                {
                    TreeViewItem container = e.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                    if (container != null)
                    {
                        container.IsSelected = true;
                        container.BringIntoView();
                        container.Focus();
                        return true;
                    }
                }
            }

            // Children are searched only after no item at this level matched.
            foreach (Object item in e.Items)
            {
                TreeViewItem container = e.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (container != null && container.Items.Count > 0)
                {
                    // The prior state is kept so that a branch opened only for searching is
                    // collapsed again when the item is not below it.
                    Boolean isExpanded = container.IsExpanded;
                    container.IsExpanded = true;

                    if (container.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        if (SelectSubContainer(container, x))
                        {
                            return true;
                        }

                        container.IsExpanded = isExpanded;
                    }
                    else
                    {
                        EventHandler eh = null;
                        eh = delegate
                        {
                            if (container.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                if (!SelectSubContainer(container, x))
                                {
                                    // On the deferred path the branch is collapsed when the item
                                    // was not found beneath it.
                                    container.IsExpanded = false;
                                }

                                container.ItemContainerGenerator.StatusChanged -= eh;
                            }
                        };

                        container.ItemContainerGenerator.StatusChanged += eh;
                    }
                }
            }

            // The loop does not stop for pending deferred searches, so several branches may each
            // be expanded and searched later.
            return false;
        }
    }
}
