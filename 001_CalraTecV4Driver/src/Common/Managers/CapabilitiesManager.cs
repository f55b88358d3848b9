/*
 * Loads a print capabilities XML document from a stream, backs it up, and builds a
 * PrintCapabilitiesNode tree from it. Parse(Stream) first clears the previous result, then loads
 * the root element, awaits the backup and hands the root to the private Parse. The private Parse
 * prepares namespaces and XNames for the target node kinds and pushes a new root node onto the
 * shared _NodeStack. It then runs the feature, parameter-def and property passes, pops the stack
 * and checks that it got its own root back. GetWriteSream throws, so this manager can only be read
 * from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;

namespace CalraTec.V4Driver.Common.Managers
{
    internal class CapabilitiesManager : PrinterExtensionManagerBase<CapabilitiesManager>, IIOStream
    {
        #region Private Property
        /// <summary>
        /// Element kinds passed with PSF to SetXNames before any pass runs, so the base class can
        /// prepare an XName for each of them.
        /// </summary>
        private static readonly List<NodeEnum> TARGET_NODES = new List<NodeEnum>
        {
            NodeEnum.FEATURE,
            NodeEnum.PARAMETER_DEF,
            NodeEnum.PARAMETER_REF,
            NodeEnum.SCORED_PROPERTY,
            NodeEnum.PROPERTY,
            NodeEnum.OPTION,
            NodeEnum.VALURE
        };
        #endregion

        #region Public Property
        private PrintCapabilitiesNode _PrintCapabilitiesNode = null;
        public PrintCapabilitiesNode PrintCapabilitiesNode
        {
            // Stays null until a Parse call succeeds, and is reset to null at the start of every
            // Parse(Stream).
            get { return _PrintCapabilitiesNode; }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetReadSream()
        {
            return ReleaseDebugManager.GetReadStreamCapabilities();
        }

        /// <summary>
        /// ストリーム取得
        /// </summary>
        /// <returns>ストリーム</returns>
        public Stream GetWriteSream()
        {
            // Capabilities are never written back through this manager, so any caller asking for a
            // write stream gets NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// パース
        /// </summary>
        /// <returns>成否</returns>
        public async Task<bool> Parse(Stream stream)
        {
            LogManager.Log_START(LogMessage.MSG023, string.Empty);
            bool bool_Result = false;
            // Cleared before any work so that a failed or null-stream parse leaves null behind
            // instead of the previous result.
            _PrintCapabilitiesNode = null;

            if (object.Equals(stream, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("Stream", "Null", LogEnum.ERROR);
            }
            else
            {
                // There is no try block in this method, so malformed XML makes XElement.Load throw
                // to the caller instead of returning false.
                XElement xElementRoot = XElement.Load(stream);

                // The backup runs before parsing, so a document that later fails to parse has
                // still been backed up.
                await BackupManager.Instance.BackupCapabilities(xElementRoot);

                if (!Parse(xElementRoot))
                {
                    LogManager.Log(LogMessage.MSG022);
                }
                else
                {
                    bool_Result = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG023, bool_Result.ToString());
            return bool_Result;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// パース
        /// </summary>
        /// <param name="rootXElement">ルートXElement</param>
        /// <returns>成否</returns>
        private bool Parse(XElement rootXElement)
        {
            bool bool_Result = false;

            // The && short-circuits: if the namespaces cannot be set, SetXNames is not called and
            // the method returns false without touching the stack.
            if (SetNamespaces(rootXElement) && SetXNames(PSF, TARGET_NODES))
            {
                PrintCapabilitiesNode printCapabilitiesNode = new PrintCapabilitiesNode();

                try
                {
                    // The root is pushed before the three passes and popped after them. The passes
                    // must leave the stack balanced so that this root is on top again.
                    _NodeStack.Push(printCapabilitiesNode);

                    ParseNode<FeatureNode>(rootXElement);
                    ParseNode<ParameterDefNode>(rootXElement);
                    ParseNode<PropertyNode>(rootXElement);

                    NodeBase nodebase = _NodeStack.Pop();
                    Type type = nodebase.GetType();

                    // If the popped node is anything other than the root, the stack was left
                    // unbalanced. The throw goes to the catch below, which logs it, so the method
                    // returns false and the result stays null.
                    if (!typeof(PrintCapabilitiesNode).Equals(type))
                    {
                        throw new Exception();
                    }

                    _PrintCapabilitiesNode = (PrintCapabilitiesNode)nodebase;
                    bool_Result = true;
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex, LogEnum.ERROR);
                }
            }

            return bool_Result;
        }
        #endregion
    }
}
