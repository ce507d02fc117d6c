/*
 * Holds a serializable tree snapshot: each Element keeps a parent ID, a protocol tree object, one
 * DataTable per table key, and its child Elements, all reached from root.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace LanteNo.KontrolkiGlowne.navigationBar
{
    [Serializable]
    internal class treeClipboardStructureClass
    {
        [Serializable]
        internal class Element
        {
            /// <summary>
            /// The -1 initializer is always replaced by the constructor's Parent argument.
            /// </summary>
            internal long parentID = -1;
            internal DastawcyDanych.Protocol.ProtocolClassTree.TreeObject obiekt;
            internal Dictionary<DastawcyDanych.Protocol.TableAndElements, DataTable> wyniki = new Dictionary<DastawcyDanych.Protocol.TableAndElements, DataTable>();
            internal System.Collections.Generic.List<Element> Children = new System.Collections.Generic.List<Element>();

            internal Element(long Parent, DastawcyDanych.Protocol.ProtocolClassTree.TreeObject Obiekt)
            {
                parentID = Parent;
                obiekt = Obiekt;
            }
        }


        internal Element root;

    }
}
