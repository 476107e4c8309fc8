/*
 * Parses a compact join description, such as "Orders>o(.Id=o.OrderId),Lines(o.Id=.OrderId)", into
 * a chain of ComposedEntitySource objects joined by left outer JoinOperators with equality
 * conditions. UpdateSource maps each special character to a machine input and buffers every other
 * non-space character. ProcessInput fires the transition whose handlers turn the buffered text
 * into table names, aliases, column prefixes and operands. All handlers share the text buffer, the
 * prefix buffer, the current source and the current condition, so they depend on inputs arriving
 * in the order the arcs allow. The constructor must build the states before the transitions,
 * because each arc looks its states up by key.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using MiveRo.Framework.Core;
using MiveRo.Framework.Data.Code;



namespace MiveRo.Framework.Data.Sources
{
    /// <summary>
    /// A state machine that reads join text and writes the parsed tables and conditions into an
    /// existing source chain.
    /// </summary>
    public class SourceParsingMachineStateModel
    {
        #region Attributi

        /// <summary>
        /// Qualifier for the column being read: the text before '.', the primary table name when
        /// that text is empty, possibly schema-qualified by UniquePrefix.
        /// </summary>
        private string m_sPrefixBuffer;
        /// <summary>
        /// Name of the source passed to UpdateSource; it is the default column prefix for ".Column"
        /// written with nothing before the dot.
        /// </summary>
        private string m_sPrimaryTable;
        
        /// <summary>
        /// After UpdateSource walks the chain, this is its last source, not the one passed in; its
        /// Schema is given to new tables and used in prefixes.
        /// </summary>
        private ComposedEntitySource m_oSource;
        /// <summary>
        /// Source whose Connector is being filled; it moves to the newly linked table on each ','
        /// input.
        /// </summary>
        private ComposedEntitySource m_oCurrentSource;
        /// <summary>
        /// Equality that receives the next left and right operands; '+' replaces it with a new one
        /// under an AND.
        /// </summary>
        private AtomicExpression m_oCurrentCondition;
        /// <summary>
        /// Collects ordinary characters until a transition handler consumes them and swaps in a
        /// fresh builder.
        /// </summary>
        private StringBuilder m_oStorage = new StringBuilder();

        #endregion

        /// <summary>
        /// Order matters: SetupTransitions reads the states dictionary, and SetStartState needs the
        /// Table state to exist.
        /// </summary>
        public SourceParsingMachineStateModel()
        {
            SetupStates();
            SetupTransitions();
            SetStartState();
        }

        #region States, Inputs & Transitions 

        /// <summary>
        /// Keyed by state enum; the arcs refer to these same State instances.
        /// </summary>
        public Dictionary<SourceParsingMachineStates, State> states = new Dictionary<SourceParsingMachineStates, State>();
        /// <summary>
        /// Keys have the form "StateName_InputName" and must match the enum names exactly, because
        /// ProcessInput builds the key from them.
        /// </summary>
        public Dictionary<string, StateTransition> arcs = new Dictionary<string, StateTransition>();

        private string GetStateName(SourceParsingMachineStates state)
        {
            return System.Enum.GetName(typeof(SourceParsingMachineStates), state);
        }

        private string GetInputName(SourceParsingMachineInputs input)
        {
            return System.Enum.GetName(typeof(SourceParsingMachineInputs), input);
        }

        /// <summary>
        /// Inputs with no arc from the current state are ignored without error, so for example
        /// '&gt;' in a column state does nothing and its character is not buffered either.
        /// </summary>
        public void ProcessInput(SourceParsingMachineInputs input)
        {
            // For example, state LeftColumnPrefix and input Dot give the key
            // "LeftColumnPrefix_Dot".
            string sTransitionId = GetStateName((SourceParsingMachineStates)this.CurrentState.Identifier)
                + "_"
                + GetInputName(input);

            if (this.arcs.ContainsKey(sTransitionId))
            {
                StateTransition transition = this.arcs[sTransitionId];
                // Raised before CurrentState changes, so a transitioning handler runs while the
                // machine is still in the old state; only TableAlias_OpenBracket uses this hook.
                transition.RaiseOnStateTransitioningEvent(new Tuple<int, int>(this.CurrentState.Identifier, (int)input));
                transition.FromState.RaiseOnExitEvent((int)input);
                this.CurrentState = transition.ToState;
                transition.ToState.RaiseOnEntryEvent((int)input);
                transition.RaiseOnStateTransitionedEvent(new Tuple<int, int>(this.CurrentState.Identifier, (int)input));
            }
        }

        /// <summary>
        /// Set to Table by the constructor and by every UpdateSource call.
        /// </summary>
        public State CurrentState { get; set; }

        private void SetStartState()
        {
            this.CurrentState = this.states[SourceParsingMachineStates.Table];
        }

        /// <summary>
        /// Every state has empty entry and exit handlers; the parsing work is done only by the
        /// transition handlers.
        /// </summary>
        private void SetupStates()
        {
            #region State: "Table"
            this.states[SourceParsingMachineStates.Table] = new State { Identifier = (int)SourceParsingMachineStates.Table };
            this.states[SourceParsingMachineStates.Table].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.Table].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "TableAlias"
            this.states[SourceParsingMachineStates.TableAlias] = new State { Identifier = (int)SourceParsingMachineStates.TableAlias };
            this.states[SourceParsingMachineStates.TableAlias].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.TableAlias].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "LeftColumnPrefix"
            this.states[SourceParsingMachineStates.LeftColumnPrefix] = new State { Identifier = (int)SourceParsingMachineStates.LeftColumnPrefix };
            this.states[SourceParsingMachineStates.LeftColumnPrefix].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.LeftColumnPrefix].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "LeftColumn"
            this.states[SourceParsingMachineStates.LeftColumn] = new State { Identifier = (int)SourceParsingMachineStates.LeftColumn };
            this.states[SourceParsingMachineStates.LeftColumn].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.LeftColumn].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "RightColumnPrefix"
            this.states[SourceParsingMachineStates.RightColumnPrefix] = new State { Identifier = (int)SourceParsingMachineStates.RightColumnPrefix };
            this.states[SourceParsingMachineStates.RightColumnPrefix].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.RightColumnPrefix].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "RightColumn"
            this.states[SourceParsingMachineStates.RightColumn] = new State { Identifier = (int)SourceParsingMachineStates.RightColumn };
            this.states[SourceParsingMachineStates.RightColumn].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.RightColumn].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion

            #region State: "end"
            this.states[SourceParsingMachineStates.End] = new State { Identifier = (int)SourceParsingMachineStates.End };
            this.states[SourceParsingMachineStates.End].OnEntryEvent += delegate(object x, State.OnEntryEventArgs y) { };
            this.states[SourceParsingMachineStates.End].OnExitEvent += delegate(object x, State.OnExitEventArgs y) { };
            #endregion
        }

        /// <summary>
        /// Valid order: Table, optional '&gt;' alias, '(' , [prefix]'.'column '='
        /// [prefix]'.'column, then '+' for another pair or ')' to finish, and ',' to start the next
        /// table.
        /// </summary>
        private void SetupTransitions()
        {            
            #region Transition: Table_OpenBracket

            // '(' right after a table name closes the name with no alias.
            this.arcs["Table_OpenBracket"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.Table],
                ToState = this.states[SourceParsingMachineStates.LeftColumnPrefix]
            };

            this.arcs["Table_OpenBracket"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["Table_OpenBracket"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_Table_To_LeftColumnPrefix();
            };

            #endregion

            #region Transition: Table_Rename

            // '>' closes the table name; the following text is its alias.
            this.arcs["Table_Rename"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.Table],
                ToState = this.states[SourceParsingMachineStates.TableAlias]
            };

            this.arcs["Table_Rename"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["Table_Rename"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_Table_To_TableAlias();
            };

            #endregion

            #region Transition: TableAlias_OpenBracket

            // The alias is stored in the transitioning event, before the state changes, using the
            // text buffered since '>'.
            this.arcs["TableAlias_OpenBracket"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.TableAlias],
                ToState = this.states[SourceParsingMachineStates.LeftColumnPrefix]
            };

            this.arcs["TableAlias_OpenBracket"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y)
            {
                MovingFrom_TableAlias_To_LeftColumnPrefix();
            };
            
            this.arcs["TableAlias_OpenBracket"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y) { };

            #endregion
            
            #region Transition: LeftColumnPrefix_Dot

            // A '.' is required before each column; writing "(Id=OrderId)" leaves '=' unmatched in
            // LeftColumnPrefix, so both names pile up in the buffer.
            this.arcs["LeftColumnPrefix_Dot"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.LeftColumnPrefix],
                ToState = this.states[SourceParsingMachineStates.LeftColumn]
            };

            this.arcs["LeftColumnPrefix_Dot"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["LeftColumnPrefix_Dot"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_LeftColumnPrefix_To_LeftColumn();
            };

            #endregion

            #region Transition: LeftColumn_equals

            // '=' ends the left column and turns the buffered name into the left operand.
            this.arcs["LeftColumn_Equals"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.LeftColumn],
                ToState = this.states[SourceParsingMachineStates.RightColumnPrefix]
            };

            this.arcs["LeftColumn_Equals"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["LeftColumn_Equals"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_LeftColumn_To_RightColumnPrefix();
            };

            #endregion
            
            #region Transition: RightColumnPrefix_Dot

            this.arcs["RightColumnPrefix_Dot"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.RightColumnPrefix],
                ToState = this.states[SourceParsingMachineStates.RightColumn]
            };

            this.arcs["RightColumnPrefix_Dot"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["RightColumnPrefix_Dot"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_RightColumnPrefix_To_RightColumn();
            };

            #endregion

            #region Transition: RightColumn_CloseBracket

            // ')' ends the right column and closes the join condition of the current table.
            this.arcs["RightColumn_CloseBracket"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.RightColumn],
                ToState = this.states[SourceParsingMachineStates.End]
            };

            this.arcs["RightColumn_CloseBracket"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["RightColumn_CloseBracket"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_RightColumn_To_End();
            };

            #endregion

            #region Transition: RightColumn_Plus

            // '+' completes the current equality and returns to the left side for another column
            // pair joined by AND.
            this.arcs["RightColumn_Plus"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.RightColumn],
                ToState = this.states[SourceParsingMachineStates.LeftColumnPrefix]
            };

            this.arcs["RightColumn_Plus"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["RightColumn_Plus"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_RightColumn_To_LeftColumnPrefix();
            };

            #endregion

            #region Transition: End_Comma

            // ',' after ')' starts another table, which is joined to the one just parsed rather
            // than to the original source.
            this.arcs["End_Comma"] = new StateTransition
            {
                FromState = this.states[SourceParsingMachineStates.End],
                ToState = this.states[SourceParsingMachineStates.Table]
            };

            this.arcs["End_Comma"].OnStateTransitioningEvent += delegate(object x, StateTransition.OnStateTransitioningEventArgs y) { };
            this.arcs["End_Comma"].OnStateTransitionedEvent += delegate(object x, StateTransition.OnStateTransitionedEventArgs y)
            {
                MovedFrom_End_To_Table();
            };

            #endregion
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends the parsed joins to the end of oSource's chain and returns the last table
        /// linked; oSource must not be null since its Connector is read. Calls reset the state and
        /// the text buffer, so one instance can parse several strings.
        /// </summary>
        public EntitySource UpdateSource(ComposedEntitySource oSource, string sSource)
        {
            // An empty or null description is rejected with ArgumentNullException named "Source".
            if (string.IsNullOrEmpty(sSource))
            {
                throw new System.ArgumentNullException("Source");
            }

            this.m_oSource = oSource;
            SetStartState();
            this.m_oStorage = new StringBuilder();
            // Follows Connector.LinkedTable until a source without a connector, so existing joins
            // are kept and new ones go after them.
            while (this.m_oSource.Connector != null)
            {
                this.m_oSource = this.m_oSource.Connector.LinkedTable;
            }

            // The tail gets a fresh left outer join whose condition starts as a single equality;
            // handlers fill its operands later.
            this.m_oSource.Connector = new JoinOperator();
            this.m_oSource.Connector.Mode = JoinModes.LeftOuter;
            this.m_oSource.Connector.JoinCondition = new AtomicExpression();
            ((AtomicExpression)this.m_oSource.Connector.JoinCondition).Mode = ConditionModes.Equals;

            this.m_oCurrentSource = this.m_oSource;
            this.m_oCurrentCondition = this.m_oSource.Connector.JoinCondition as AtomicExpression;

            // Taken from the source passed in, not from the tail, so empty prefixes always refer
            // to the head table name.
            this.m_sPrimaryTable = oSource.Name;

            // Spaces are dropped everywhere, so names and aliases cannot contain them; any other
            // character, digits included, is buffered.
            for (int i = 0; i != sSource.Length; ++i)
            {
                if (sSource[i] == '>')
                {
                    ProcessInput(SourceParsingMachineInputs.Rename);
                } // if
                else if (sSource[i] == '(')
                {
                    ProcessInput(SourceParsingMachineInputs.OpenBracket);
                } // else if
                else if (sSource[i] == '.')
                {
                    ProcessInput(SourceParsingMachineInputs.Dot);
                } // else if
                else if (sSource[i] == '=')
                {
                    ProcessInput(SourceParsingMachineInputs.Equals);
                } // else if
                else if (sSource[i] == '+')
                {
                    ProcessInput(SourceParsingMachineInputs.Plus);
                } // else if
                else if (sSource[i] == ')')
                {
                    ProcessInput(SourceParsingMachineInputs.CloseBracket);
                } // else if
                else if (sSource[i] == ',')
                {
                    ProcessInput(SourceParsingMachineInputs.Comma);
                } // else if
                else if (sSource[i] == ' ')
                {
                }
                else
                {
                    Store(sSource[i]);
                } // else

            } // for

            // After "Orders>o(.Id=o.OrderId)" with oSource named Customers, this is the Orders
            // source with alias "o".
            return this.m_oCurrentSource.Connector.LinkedTable;
        }

        private void Store(char cValue)
        {
            this.m_oStorage.Append( cValue );
        }

        /// <summary>
        /// Builds the linked table from the buffered name and gives it the tail's schema, then
        /// clears the buffer.
        /// </summary>
        private void TableCompleted()
        {
            this.m_oCurrentSource.Connector.LinkedTable = new ComposedEntitySource
            {
                Name = this.m_oStorage.ToString(), Schema = this.m_oSource.Schema
            };

            this.m_oStorage = new StringBuilder();
        }

        /// <summary>
        /// Only when the linked table has no alias and the tail has a schema is the prefix
        /// qualified; otherwise it is returned unchanged.
        /// </summary>
        private string UniquePrefix(string sBasePrefix)
        {
            // The alias checked is the linked table's even when the prefix names the primary
            // table, so one alias disables qualification on both sides.
            if (string.IsNullOrEmpty(this.m_oCurrentSource.Connector.LinkedTable.Alias))
            {
                if (!string.IsNullOrEmpty(this.m_oSource.Schema))
                {
                    // Produces opening tag, schema, closing tag, '.', opening tag, prefix, closing
                    // tag: with tags [ and ], schema dbo and prefix Orders the result is
                    // [dbo].[Orders].
                    return string.Format(
                        "{0}{2}{1}.{0}{3}{1}",
                        Configuration.GetFormatter().OpeningTag,
                        Configuration.GetFormatter().ClosingTag,
                        this.m_oSource.Schema,
                        sBasePrefix);
                }
                else
                {
                    return sBasePrefix;
                } // else
            }
            else
            {
                return sBasePrefix;
            } // else
	    }
        #endregion

        #region Events

        private void MovedFrom_Table_To_TableAlias()
        {
            TableCompleted();
        }

        /// <summary>
        /// Runs on '(' after an alias, saving the text since '&gt;' as the linked table's alias.
        /// </summary>
        private void MovingFrom_TableAlias_To_LeftColumnPrefix()
        {
            this.m_oCurrentSource.Connector.LinkedTable.Alias = this.m_oStorage.ToString();
            this.m_oStorage = new StringBuilder();
        }

        private void MovedFrom_Table_To_LeftColumnPrefix()
        {
            TableCompleted();            
        }

        /// <summary>
        /// Text before '.' is the left prefix; an empty prefix means the primary table, e.g. ".Id"
        /// gives prefix Customers.
        /// </summary>
        private void MovedFrom_LeftColumnPrefix_To_LeftColumn()
        {
            this.m_sPrefixBuffer = this.m_oStorage.ToString();
            if ( string.IsNullOrEmpty( m_sPrefixBuffer ))
            {
                this.m_sPrefixBuffer = m_sPrimaryTable;
            }

            this.m_sPrefixBuffer = this.UniquePrefix(this.m_sPrefixBuffer);
            this.m_oStorage = new StringBuilder();
        }

        /// <summary>
        /// The buffered text is the left column name; the prefix is then cleared so it cannot leak
        /// into the right operand.
        /// </summary>
        private void MovedFrom_LeftColumn_To_RightColumnPrefix()
        {
            this.m_oCurrentCondition.LeftOperand = new FieldExpression { Value = this.m_oStorage.ToString() };
            this.m_oCurrentCondition.LeftOperand.AddPrefix(this.m_sPrefixBuffer, true);
            this.m_sPrefixBuffer = string.Empty;
            this.m_oStorage = new StringBuilder();
        }

        private void MovedFrom_RightColumnPrefix_To_RightColumn()
        {
            this.m_sPrefixBuffer = this.m_oStorage.ToString();

            if (string.IsNullOrEmpty(m_sPrefixBuffer))
            {
                this.m_sPrefixBuffer = m_sPrimaryTable;
            }

            this.m_sPrefixBuffer = this.UniquePrefix(this.m_sPrefixBuffer);
            this.m_oStorage = new StringBuilder();
        }

        /// <summary>
        /// Same as the left side, but the operand goes on the right and the condition is left
        /// complete.
        /// </summary>
        private void MovedFrom_RightColumn_To_End()
        {
            this.m_oCurrentCondition.RightOperand = new FieldExpression { Value = this.m_oStorage.ToString() };
            this.m_oCurrentCondition.RightOperand.AddPrefix(this.m_sPrefixBuffer, true);
            this.m_sPrefixBuffer = string.Empty;
            this.m_oStorage = new StringBuilder();
        }

        /// <summary>
        /// First closes the current equality exactly as ')' would, then chains a new one.
        /// </summary>
        private void MovedFrom_RightColumn_To_LeftColumnPrefix()
        {
            this.m_oCurrentCondition.RightOperand = new FieldExpression { Value = this.m_oStorage.ToString() };
            this.m_oCurrentCondition.RightOperand.AddPrefix(this.m_sPrefixBuffer, true); 
            this.m_sPrefixBuffer = string.Empty;
            this.m_oStorage = new StringBuilder();

            // The existing condition becomes the left side of an AND and a new equality its right
            // side, so "(.a=.b+.c=.d)" yields (a=b) AND (c=d).
            LogicExpression oJoinCondition = new LogicExpression();
            oJoinCondition.Mode = LogicModes.And;
            oJoinCondition.LeftOperand = this.m_oCurrentSource.Connector.JoinCondition;
            oJoinCondition.RightOperand = new AtomicExpression();

            this.m_oCurrentSource.Connector.JoinCondition = oJoinCondition;
            this.m_oCurrentCondition = oJoinCondition.RightOperand as AtomicExpression;                        
            
        }

        /// <summary>
        /// Moves on to the table just linked and gives it its own left outer join, so each ','
        /// extends the chain by one.
        /// </summary>
        private void MovedFrom_End_To_Table()
        {
            this.m_oCurrentSource = this.m_oCurrentSource.Connector.LinkedTable;

            this.m_oCurrentSource.Connector = new JoinOperator();
            this.m_oCurrentSource.Connector.Mode = JoinModes.LeftOuter;
            this.m_oCurrentSource.Connector.JoinCondition = new AtomicExpression();
            ((AtomicExpression)this.m_oCurrentSource.Connector.JoinCondition).Mode = ConditionModes.Equals;
            
            this.m_oCurrentCondition = this.m_oCurrentSource.Connector.JoinCondition as AtomicExpression;            
            
        }

        #endregion
    }
}
