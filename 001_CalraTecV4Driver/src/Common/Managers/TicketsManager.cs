/*
 * Turns a print-ticket XML stream into a PrintTicketsNode tree and an input stream back into an
 * XElement, logging the start and end of each operation. Parse(Stream) loads the XML, hands the
 * root to BackupManager and then builds the tree through the inherited ParseNode machinery,
 * keeping the result in PrintTicketsNode. Parse(XElement, out) instead delegates to the static
 * TicketsParser and returns its tree through the out parameter without touching the stored one.
 * Format delegates to TicketsFormater. The stream getters come from ReleaseDebugManager.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.Managers
{
    class TicketsManager : PrinterExtensionManagerBase<TicketsManager>,
        IIOStream
    {
        #region Fields
        #endregion

        #region Properties
        /// <summary>
        /// Node kinds passed to SetXNames under the PSF namespace before parsing, so the element
        /// names for each of them are ready when ParseNode runs.
        /// </summary>
        private static readonly List<NodeEnum> TARGET_NODES = new List<NodeEnum>()
        {
            NodeEnum.FEATURE,
            NodeEnum.PARAMETER_INIT,
            NodeEnum.SCORED_PROPERTY,
            NodeEnum.PARAMETER_REF,
            NodeEnum.PROPERTY,
            NodeEnum.OPTION,
            NodeEnum.VALURE,
        };

        /// <summary>
        /// Set only by a successful private Parse; Parse(Stream) clears it first, so after a failed
        /// or null-stream call it reads null.
        /// </summary>
        private PrintTicketsNode _PrintTicketsNode;
        public PrintTicketsNode PrintTicketsNode
        {
            get
            {
                return _PrintTicketsNode;
            }
        }
        #endregion

        #region public Method
        /// <summary>
        /// Both stream getters hand back whatever ReleaseDebugManager supplies for tickets; nothing
        /// is opened or cached here.
        /// </summary>
        public Stream GetReadSream()
        {
            return ReleaseDebugManager.GetReadStreamTickets();
        }

        public Stream GetWriteSream()
        {
            return ReleaseDebugManager.GetWriteStreamTickets();
        }

        /// <summary>
        /// Returns false for a null stream or a failed tree build. An exception thrown by
        /// XElement.Load or by the backup is not caught here and reaches the caller.
        /// </summary>
        public async Task<bool> Parse(Stream stream)
        {
            LogManager.Log_START(LogMessage.MSG020);

            bool isSuccess = false;
            _PrintTicketsNode = null;

            if (object.Equals(stream, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("Stream", "Null", LogEnum.ERROR);
            }
            else
            {
                XElement rootElement = XElement.Load(stream);
                // The backup is awaited before parsing, so it gets the raw loaded XML even when
                // the parse that follows fails.
                await BackupManager.Instance.BackupTickets(rootElement);
                if (false == this.Parse(rootElement))
                {
                    LogManager.Log(LogMessage.MSG022);
                }
                else
                {
                    isSuccess = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG020, isSuccess.ToString());
            return isSuccess;
        }

        /// <summary>
        /// Uses TicketsParser rather than the instance parser, so the PrintTicketsNode property is
        /// left unchanged; printTicketsNode is null on every false return.
        /// </summary>
        public bool Parse(XElement xElement, out PrintTicketsNode printTicketsNode)
        {
            LogManager.Log_START(LogMessage.MSG020);

            bool isSuccess = false;
            printTicketsNode = null;

            if (object.Equals(xElement, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("XElement", "Null", LogEnum.ERROR);
            }
            else
            {
                printTicketsNode = Managers.TicketsParser.Parse(xElement);
                if (printTicketsNode == null)
                {
                    LogManager.Log(LogMessage.MSG022);
                }
                else
                {
                    isSuccess = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG020, isSuccess.ToString());
            return isSuccess;

        }

        /// <summary>
        /// Returns false with xElement null when the stream is null or TicketsFormater yields null.
        /// </summary>
        public bool Format(Stream stream, out XElement xElement)
        {
            bool result = false;
            LogManager.Log_START(LogMessage.MSG027);
            xElement = null;

            if (object.Equals(stream, null))
            {
                LogManager.Log(LogMessage.MSG021);
                LogManager.Log("Stream", "Null", LogEnum.ERROR);
            }
            else
            {
                xElement = TicketsFormater.Format(stream);

                if (object.Equals(xElement, null))
                {
                    LogManager.Log(LogMessage.MSG028);
                }
                else
                {
                    result = true;
                }
            }

            LogManager.Log_END(LogMessage.MSG027);
            return result;
        }
        #endregion

        #region Override
        #endregion

        #region Constructor
        #endregion

        #region Event Process
        #endregion

        #region private Method

        /// <summary>
        /// Prepares namespaces and XNames first; if either step reports false, no tree is built and
        /// false is returned.
        /// </summary>
        private bool Parse(XElement rootXElement)
        {
            bool isSuccess = false;

            if (this.SetNamespaces(rootXElement) && SetXNames(PSF, TARGET_NODES))
            {
                PrintTicketsNode printTicketsNode = new PrintTicketsNode();
                try
                {
                    // The root is pushed so the features and parameter inits parsed next attach to
                    // it as the node on top of the stack.
                    _NodeStack.Push(printTicketsNode);
                    ParseNode<FeatureNode>(rootXElement);
                    ParseNode<ParameterInitNode>(rootXElement);

                    // After both ParseNode calls the stack must be back to just the root; any
                    // other node type here means the push/pop pairing went wrong, and the thrown
                    // exception is logged and turns into a false result.
                    NodeBase nodeBase = _NodeStack.Pop();
                    Type type = nodeBase.GetType();
                    if (false == typeof(PrintTicketsNode).Equals(type))
                    {
                        throw new Exception();
                    }
                    _PrintTicketsNode = (PrintTicketsNode)nodeBase;
                    isSuccess = true;

                }
                catch (Exception e)
                {
                    LogManager.Log(e, LogEnum.ERROR);
                }
            }
            return isSuccess;
        }
        #endregion
    }
}
