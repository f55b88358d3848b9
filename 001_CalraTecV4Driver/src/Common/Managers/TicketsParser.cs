/*
 * Builds a PrintTicketsNode from a print-ticket root element by walking the Feature, Option,
 * Property, ScoredProperty, ParameterRef, ParameterInit and Value elements of the "psf" namespace.
 * Parse resolves the element names, pushes the root on a static stack and starts the recursive
 * descent. Each child parser pushes the node it is building, so nested calls find their parent
 * with Peek, then pops it and attaches clones of its finished children to the node left on top.
 * Every parser expects a particular parent type on top, so they must be called in this nesting.
 * The names and the stack are static and shared across all calls.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode;
using CalraTec.V4Driver.Common.Models.PrinterExtensionNode.Base;
using static CalraTec.V4Driver.Common.ReleaseDebug.SwitchManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.Managers
{
    static class TicketsParser
    {
        #region Field
        /// <summary>
        /// Element names rebuilt on every Parse call from the root's "psf" namespace; the child
        /// parsers only read them.
        /// </summary>
        static XName _FeatureXName;
        static XName _ParameterInitXName;
        static XName _ScoredPropertyXName;
        static XName _ParameterRefXName;
        static XName _PropertyXName;
        static XName _OptionXName;
        static XName _ValueXName;
        /// <summary>
        /// Holds the chain of nodes from the root down to the one being built; the top entry is
        /// always the parent that the current child parser attaches its results to.
        /// </summary>
        static Stack<Object> _NodeStack = new Stack<Object>();
        #endregion

        #region Property
        #endregion

        #region Method
        /// <summary>
        /// Parse method
        /// </summary>
        /// <param name="printTicketsElement">XElement</param>
        /// <returns>PrintTicketsNode</returns>
        public static PrintTicketsNode Parse(XElement printTicketsElement)
        {
            PrintTicketsNode printTicketsNode = null;

            try
            {
                // Keys are attribute local names, so a declaration such as xmlns:psf maps "psf" to
                // its namespace URI. Two attributes sharing a local name make Add throw, and the
                // catch below then returns null.
                Dictionary<String, String> namespaceDictionary = new Dictionary<String, String>();

                if (printTicketsElement.HasAttributes)
                {
                    foreach (XAttribute attribute in printTicketsElement.Attributes())
                    {
                        namespaceDictionary.Add(attribute.Name.LocalName, attribute.Value);
                    }
                }

                // A root without a psf prefix declaration throws KeyNotFoundException here, which
                // also ends in a null result.
                _FeatureXName = XName.Get(NodeEnumExt.GetString(NodeEnum.FEATURE), namespaceDictionary["psf"]);
                _ParameterInitXName = XName.Get(NodeEnumExt.GetString(NodeEnum.PARAMETER_INIT), namespaceDictionary["psf"]);
                _ScoredPropertyXName = XName.Get(NodeEnumExt.GetString(NodeEnum.SCORED_PROPERTY), namespaceDictionary["psf"]);
                _ParameterRefXName = XName.Get(NodeEnumExt.GetString(NodeEnum.PARAMETER_REF), namespaceDictionary["psf"]);
                _PropertyXName = XName.Get(NodeEnumExt.GetString(NodeEnum.PROPERTY), namespaceDictionary["psf"]);
                _OptionXName = XName.Get(NodeEnumExt.GetString(NodeEnum.OPTION), namespaceDictionary["psf"]);
                _ValueXName = XName.Get(NodeEnumExt.GetString(NodeEnum.VALURE), namespaceDictionary["psf"]);


                printTicketsNode = new PrintTicketsNode();

                _NodeStack.Push(printTicketsNode);

                // Features are parsed before parameter inits, and both attach to the root because
                // it is the top of the stack for each call.
                ParseFeatures(printTicketsElement.Elements(_FeatureXName));
                ParseParameterInits(printTicketsElement.Elements(_ParameterInitXName));

                // The popped object is the root pushed above when every child parser popped what
                // it pushed; the returned tree is that same node either way.
                Object dummyNode = _NodeStack.Pop();
                if (dummyNode.GetType().Equals(typeof(PrintTicketsNode)))
                {
                    printTicketsNode = (PrintTicketsNode) dummyNode;
                }
            }
            catch (FileNotFoundException fileNotFoundExceptioin)
            {
                LogManager.Log(fileNotFoundExceptioin, LogEnum.ERROR);
                printTicketsNode = null;
            }
            catch (Exception exception)
            {
                LogManager.Log(exception, LogEnum.ERROR);
                printTicketsNode = null;
            }

            return printTicketsNode;
        }

        /// <summary>
        /// Recurses for nested features: each feature is pushed so its options and sub-features
        /// attach to it, then popped and cloned into the list.
        /// </summary>
        private static void ParseFeatures(IEnumerable<XElement> featureElements)
        {
            List<FeatureNode> featureNodeList = new List<FeatureNode>();

            foreach (XElement featureElement in featureElements)
            {
                FeatureNode featureNode = new FeatureNode();

                featureNode.SetSchema(ParserCommon.GetSchema(featureElement));

                _NodeStack.Push(featureNode);
                ParseOptions(featureElement.Elements(_OptionXName));
                // Called even with no nested Feature elements, so every parsed feature ends up
                // with a Features list, possibly empty.
                ParseFeatures(featureElement.Elements(_FeatureXName));
                _NodeStack.Pop();

                featureNodeList.Add(featureNode.Clone());

            }

            // The parent is the root for top-level features or a FeatureNode for nested ones; its
            // Features list is replaced on every call, so zero feature elements leave it empty
            // rather than null.
            Object dummyNode = _NodeStack.Peek();
            if (dummyNode.GetType().Equals(typeof(PrintTicketsNode)))
            {
                (dummyNode as PrintTicketsNode).Features = new List<FeatureNode>();
                foreach (FeatureNode featureNode in featureNodeList)
                {
                    (dummyNode as PrintTicketsNode).Features.Add(featureNode.Clone());
                }
            }
            else if(dummyNode.GetType().Equals(typeof(FeatureNode)))
            {
                (dummyNode as FeatureNode).Features = new List<FeatureNode>();
                foreach (FeatureNode featureNode in featureNodeList)
                {
                    (dummyNode as FeatureNode).Features.Add(featureNode.Clone());
                }
            }

         }

        /// <summary>
        /// Each option gets its properties and scored properties while it is on top of the stack,
        /// then is stored as the parent feature's SelectedOption.
        /// </summary>
        private static void ParseOptions(IEnumerable<XElement> optionElements)
        {
            foreach (XElement optionElement in optionElements)
            {
                OptionNode optionNode = new OptionNode();

                optionNode.SetSchema(ParserCommon.GetSchema(optionElement));

                _NodeStack.Push(optionNode);

                ParseProperties<OptionNode>(optionElement.Elements(_PropertyXName));
                ParseScoredProperties(optionElement.Elements(_ScoredPropertyXName));

                _NodeStack.Pop();

                // The parent must be a FeatureNode, which holds when options are reached only
                // through ParseFeatures. With two options the second overwrites the first, and
                // with none SelectedOption is left as it was.
                FeatureNode featureNode = (FeatureNode) _NodeStack.Peek();
                featureNode.SelectedOption = optionNode.Clone();
            }

            return;

        }

        /// <summary>
        /// T is the cast type of the parent on the stack: OptionNode when called from ParseOptions,
        /// PropertyNode for the recursive call on nested properties.
        /// </summary>
        private static void ParseProperties<T>(IEnumerable<XElement> propertyElements) where T : NodeBase
        {
            List<PropertyNode> propertyNodeList = new List<PropertyNode>();

            foreach (XElement propertyElement in propertyElements)
            {
                PropertyNode propertyNode = new PropertyNode();
                propertyNode.SetSchema(ParserCommon.GetSchema(propertyElement));

                _NodeStack.Push(propertyNode);
                ParseProperties<PropertyNode>(propertyElement.Elements(_PropertyXName));

                // With several Value children the last one assigned wins; with none, PropertyValue
                // keeps its default.
                foreach (XElement valueElement in propertyElement.Elements(_ValueXName))
                {
                    propertyNode.PropertyValue = valueElement.Value;
                }

                _NodeStack.Pop();

                propertyNodeList.Add(propertyNode.Clone());

            }

            // The parent always receives a new Properties list, empty when there are no Property
            // elements.
            T dummyNode = (T) _NodeStack.Peek();
            dummyNode.Properties = new List<PropertyNode>();
            foreach (PropertyNode propertyNode in propertyNodeList)
            {
                dummyNode.Properties.Add(propertyNode.Clone());
            }

        }

        /// <summary>
        /// Scored properties nest no further than one ParameterRef and a Value, so the only
        /// recursion is into ParseParameterRefs.
        /// </summary>
        private static void ParseScoredProperties(IEnumerable<XElement> scoredPropertyElements)
        {
            List<ScoredPropertyNode> scoredPropertyNodeList = new List<ScoredPropertyNode>();

            foreach (XElement scoredPropertyElement in scoredPropertyElements)
            {
                ScoredPropertyNode scoredPropertyNode = new ScoredPropertyNode();
                scoredPropertyNode.SetSchema(ParserCommon.GetSchema(scoredPropertyElement));

                _NodeStack.Push(scoredPropertyNode);

                ParseParameterRefs(scoredPropertyElement.Elements(_ParameterRefXName));

                foreach (XElement valueElement in scoredPropertyElement.Elements(_ValueXName))
                {
                    scoredPropertyNode.ScoredPropertyValue = valueElement.Value;
                }

                _NodeStack.Pop();

                scoredPropertyNodeList.Add(scoredPropertyNode.Clone());

            }

            // The parent must be the OptionNode pushed by ParseOptions; its ScoredProperties list
            // is replaced even when empty.
            OptionNode dummyNode = (OptionNode)_NodeStack.Peek();
            dummyNode.ScoredProperties = new List<ScoredPropertyNode>();
            foreach (ScoredPropertyNode scoredPropertyNode in scoredPropertyNodeList)
            {
                dummyNode.ScoredProperties.Add(scoredPropertyNode.Clone());
            }
        }

        /// <summary>
        /// Builds exactly one ParameterRefNode per scored property, whatever the element count:
        /// SetSchema runs on that one node for each element in order, and with no elements the node
        /// is still assigned with no schema set.
        /// </summary>
        private static void ParseParameterRefs(IEnumerable<XElement> parameterRefElements)
        {
            ParameterRefNode parameterRefNode = new ParameterRefNode();

            foreach (XElement parameterRefElement in parameterRefElements)
            {
                parameterRefNode.SetSchema(ParserCommon.GetSchema(parameterRefElement));
            }

            ScoredPropertyNode scoredPropertyNode = (ScoredPropertyNode) _NodeStack.Peek();
            scoredPropertyNode.ParameterRef = parameterRefNode.Clone();
        }

        /// <summary>
        /// Parameter inits have no children of their own, so nothing is pushed; each takes the text
        /// of its last Value child.
        /// </summary>
        private static void ParseParameterInits(IEnumerable<XElement> parameterInitsElements)
        {
            List<ParameterInitNode> parameterInitNodeList = new List<ParameterInitNode>();

            foreach (XElement parameterInitElement in parameterInitsElements)
            {
                ParameterInitNode parameterInitNode = new ParameterInitNode();
                parameterInitNode.SetSchema(ParserCommon.GetSchema(parameterInitElement));

                foreach (XElement valueElement in parameterInitElement.Elements(_ValueXName))
                {
                    parameterInitNode.ParameterInitValue = valueElement.Value;
                }

                parameterInitNodeList.Add(parameterInitNode.Clone());

            }

            // The list is attached only when the top of the stack is the root; for any other
            // parent the parsed inits are dropped.
            Object dummyNode = _NodeStack.Peek();
            if (dummyNode.GetType().Equals(typeof(PrintTicketsNode)))
            {
                (dummyNode as PrintTicketsNode).ParameterInits = new List<ParameterInitNode>(parameterInitNodeList);
            }
        }

        #endregion
    }
}
