using System;
using System.Collections.Generic;
using System.Linq;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    public class OrderInvoiceMapping
    {
        private TransactionDataSet m_dataset = null;

        public OrderInvoiceMapping(TransactionDataSet dataSet)
        {
            m_dataset = dataSet;
        }

        /// <summary>
        /// Match PurchaseOrder lines to the resulting transactions
        /// </summary>
        public void MatchPurchaseOrderLines()
        {
            List<string> orderTypes = new List<string>();
            orderTypes.Add(RepresentativeQBTransactionTypes.PurchOrd.ToString());

            List<string> invoiceTypes = new List<string>();
            invoiceTypes.Add(RepresentativeQBTransactionTypes.VendBill.ToString());
            invoiceTypes.Add(RepresentativeQBTransactionTypes.ItemRcpt.ToString());
            invoiceTypes.Add(RepresentativeQBTransactionTypes.CardChrg.ToString());
            invoiceTypes.Add(RepresentativeQBTransactionTypes.Check.ToString());

            MatchOrdersToInvoices(orderTypes, invoiceTypes);
        }

        /// <summary>
        /// Match SaleOrder lines to the resulting transactions
        /// </summary>
        public void MatchSalesOrderLines()
        {
            List<string> orderTypes = new List<string>();
            orderTypes.Add(RepresentativeQBTransactionTypes.SalOrder.ToString());

            List<string> invoiceTypes = new List<string>();
            invoiceTypes.Add(RepresentativeQBTransactionTypes.CustInvc.ToString());

            MatchOrdersToInvoices(orderTypes, invoiceTypes);
        }

        /// <summary>
        /// Create match for trace output
        /// </summary>
        /// <param name="orderLine"></param>
        /// <param name="invoiceLine"></param>
        /// <param name="kind"></param>
        private void LogMatch(LineType orderLine, LineType invoiceLine, string kind)
        {
            string message = string.Format("Matching Order Key: {0} Type: {1} Line: {2} with\tInvoice Key: {3} Type: {4} Line: {5}\tQuantity: {6} of {7} - {8} match",
                orderLine.Key.Key, orderLine.Key.Type, orderLine.Line,
                invoiceLine.Key.Key, invoiceLine.Key.Type, invoiceLine.Line,
                invoiceLine.ItemCount, orderLine.SatisifedCount, kind
                );
            LogManager.InformationLogger.Debug(message);
        }

        /// <summary>
        /// Add a non-exclusive match in the dataset
        /// Remove the matches from the currect match set
        /// The order line stays in the set while it still has a quantity left to satisfy
        /// </summary>
        /// <param name="orderLine"></param>
        /// <param name="invoiceLine"></param>
        /// <param name="matching"></param>
        private void AddNonExclusiveMatch(LineType orderLine, LineType invoiceLine, MatchingState matching)
        {
            LogMatch(orderLine, invoiceLine, "Non-exclusive");

            // Create the match in the Database
            TransactionDataSet.OrderTransactionMapDataTable table = m_dataset.OrderTransactionMap;
            table.AddOrderTransactionMapRow(orderLine.Key.Key, orderLine.Key.Type, orderLine.Line,
                invoiceLine.Key.Key, invoiceLine.Key.Type, invoiceLine.Line);
            
            // Remove the matched lines
            matching.OrderLines.Remove(orderLine);
            orderLine.SatisifedCount = orderLine.SatisifedCount - invoiceLine.ItemCount;
            // The order line goes back into the set only while quantity is still owed. For
            // example, 10 owed minus an invoice of 4 leaves 6 and the line is re-added; an invoice
            // of 12 leaves -2 and the line drops out.
            if (orderLine.SatisifedCount > 0)
            {
                matching.OrderLines.Add(orderLine);
            }
            matching.InvoiceLines.Remove(invoiceLine);
        }

        /// <summary>
        /// Add an exclusive match in the dataset
        /// Remove the matches from the currect match set
        /// As exclusive matches remove the entire line from both sets of lines
        /// </summary>
        /// <param name="orderLine"></param>
        /// <param name="invoiceLine"></param>
        /// <param name="matching"></param>
        private void AddExclusiveMatch(LineType orderLine, LineType invoiceLine, MatchingState matching)
        {
            LogMatch(orderLine, invoiceLine, "Exclusive");

            // Create the match in the Database
            TransactionDataSet.OrderTransactionMapDataTable table = m_dataset.OrderTransactionMap;
            table.AddOrderTransactionMapRow(orderLine.Key.Key, orderLine.Key.Type, orderLine.Line,
                invoiceLine.Key.Key, invoiceLine.Key.Type, invoiceLine.Line);

            // Remove the matched lines
            matching.OrderLines.Remove(orderLine);
            matching.InvoiceLines.Remove(invoiceLine);

        }

        /// <summary>
        /// Add a complete match in the dataset
        /// Remove the matches from the currect match set
        /// All the given invoice lines together complete the order line
        /// </summary>
        /// <param name="orderLine"></param>
        /// <param name="completeLines"></param>
        /// <param name="matching"></param>
        private void AddCompleteMatch(LineType orderLine, List<LineType> completeLines, MatchingState matching)
        {
            // Enumerate the lines the add them as invoices complete an order
            LineType orderLine1 = orderLine;
            foreach (LineType line in completeLines)
            {
                LogMatch(orderLine, line, "Complete");

                TransactionDataSet.OrderTransactionMapDataTable table = m_dataset.OrderTransactionMap;
                table.AddOrderTransactionMapRow(orderLine.Key.Key, orderLine.Key.Type, orderLine.Line,
                    line.Key.Key, line.Key.Type, line.Line);
                // Only a local copy is reduced here. The order line is removed whole after the
                // loop whatever the remainder is.
                orderLine1.SatisifedCount = orderLine1.SatisifedCount - line.ItemCount;
                // Remove the matched lines
                matching.InvoiceLines.Remove(line);
            }
            // The order line is removed by its original value, which still equals the stored copy
            // because only orderLine1 was changed.
            matching.OrderLines.Remove(orderLine);
        }

        /// <summary>
        /// Build the where clause for linked transactions
        /// </summary>
        /// <param name="column"></param>
        /// <param name="types"></param>
        /// <returns></returns>
        private string BuildWhereSubClause(string column, List<string> types)
        {
            string selectclause = "";
            bool addParens = types.Count > 1;
            if (addParens)
            {
                selectclause += "( ";
            }
            bool isFirstInGroup = true;
            foreach (string type in types)
            {
                if (isFirstInGroup)
                {
                    isFirstInGroup = false;
                }
                else
                {
                    selectclause += " OR ";
                }
                selectclause += string.Format("{0} = '{1}'", column, type);
            }
            if (addParens)
            {
                selectclause += " )";
            }
            return (selectclause);
        }

        /// <summary>
        /// return the linked  transactions based on the type arrays
        /// </summary>
        /// <param name="fromTypes"></param>
        /// <param name="toTypes"></param>
        /// <param name="listFroms"></param>
        /// <returns></returns>
        private List<EntityKey> GetLinkedTransactionKeys(List<string> fromTypes, List<string> toTypes, bool listFroms)
        {
            List<EntityKey> keys = new List<EntityKey>();
            string fromClause = BuildWhereSubClause("TransactionType", fromTypes);
            string toClause = BuildWhereSubClause("TransactionTypeTo", toTypes);
            string whereclause = string.Format("{0} AND {1}", fromClause, toClause);

            TransactionDataSet.TranLinksDataTable table = m_dataset.TranLinks;
            TransactionDataSet.TranLinksRow[] rows = (TransactionDataSet.TranLinksRow[])table.Select(whereclause);
            foreach (TransactionDataSet.TranLinksRow row in rows)
            {
                EntityKey key;
                if (listFroms)
                {
                    // The from-side key uses TransactionTypeFrom, while the to-side key pairs
                    // DocumentTo with TransactionType. Both related-line lookups below follow the
                    // same pairing.
                    key = new EntityKey(row.DocumentFrom, row.TransactionTypeFrom);
                }
                else
                {
                    key = new EntityKey(row.DocumentTo, row.TransactionType);
                }
                if ( ! keys.Contains(key) )
                {
                    keys.Add(key);
                }
            }
            return (keys);
        }


        /// <summary>
        /// Search Linked transactions based on the type arrays
        /// </summary>
        /// <param name="transKey"></param>
        /// <param name="types"></param>
        /// <param name="fromTrans"></param>
        /// <param name="transLines"></param>
        /// <returns></returns>
       private LineList GetRelatedLines(EntityKey transKey, List<string> types, bool fromTrans, SetOfLines transLines)
        {
            LineList listLines = new LineList();
            string transKeyName;
            string transType;
            string linkTransType;
            if ( fromTrans )
            {
                transKeyName = "DocumentFrom";
                transType = "TransactionType";
                linkTransType = "TransactionTypeTo";
            }
            else
            {
                transKeyName = "DocumentTo";
                transType = "TransactionTypeTo";
                linkTransType = "TransactionType";
            }
            // Keys are put into the filter as bare numbers and types in single quotes, following
            // DataTable.Select expression syntax.
            string transactionClause = string.Format("( {0} = {1} AND {2} = '{3}' )",
                transKeyName, transKey.Key, transType, transKey.Type);
            string selectclause = BuildWhereSubClause(linkTransType, types);
            string whereclause = string.Format("{0} AND {1}", transactionClause, selectclause);

            TransactionDataSet.TranLinksDataTable table = m_dataset.TranLinks;
            TransactionDataSet.TranLinksRow[] rows = (TransactionDataSet.TranLinksRow[])table.Select(whereclause);
            foreach (TransactionDataSet.TranLinksRow row in rows)
            {
                EntityKey lineKey;
                if (fromTrans)
                {
                    // Linked lines are looked up in the given set, so transactions already removed
                    // from the set contribute nothing.
                    lineKey = new EntityKey(row.DocumentTo, row.TransactionType);
                }
                else
                {
                    lineKey = new EntityKey(row.DocumentFrom, row.TransactionTypeFrom);
                }
                LineList lines = transLines.LinesForKey(lineKey);
                listLines.AddRange(lines);
            }
            return (listLines);
        }

       /// <summary>
       /// Search Linked transactions based on the type arrays
       /// Filtered by item key
       /// </summary>
       /// <param name="transKey"></param>
       /// <param name="types"></param>
       /// <param name="fromTrans"></param>
       /// <param name="itemKey"></param>
       /// <param name="transLines"></param>
       /// <returns></returns>
       private LineList GetRelatedLinesWItem(EntityKey transKey, List<string> types, bool fromTrans, EntityKey itemKey, SetOfLines transLines)
        {
            LineList listLines = new LineList();
            string transKeyName;
            string transType;
            string linkTransType;
            if ( fromTrans )
            {
                transKeyName = "DocumentFrom";
                transType = "TransactionType";
                linkTransType = "TransactionTypeTo";
            }
            else
            {
                transKeyName = "DocumentTo";
                transType = "TransactionTypeTo";
                linkTransType = "TransactionType";
            }
            string transactionClause = string.Format("( {0} = {1} AND {2} = '{3}' )",
                transKeyName, transKey.Key, transType, transKey.Type);
            string selectclause = BuildWhereSubClause(linkTransType, types);
            string whereclause = string.Format("{0} AND {1}", transactionClause, selectclause);

            TransactionDataSet.TranLinksDataTable table = m_dataset.TranLinks;
            TransactionDataSet.TranLinksRow[] rows = (TransactionDataSet.TranLinksRow[])table.Select(whereclause);
            foreach (TransactionDataSet.TranLinksRow row in rows)
            {
                EntityKey lineKey;
                if (fromTrans)
                {
                    lineKey = new EntityKey(row.DocumentTo, row.TransactionType);
                }
                else
                {
                    lineKey = new EntityKey(row.DocumentFrom, row.TransactionTypeFrom);
                }
                LineList lines = transLines.LinesForKey(lineKey);
                foreach (LineType line in lines)
                {
                    // Only lines for the same item as the caller's line are returned.
                    if (line.ItemKey.Equals(itemKey))
                    {
                        listLines.Add(line);
                    }
                }
            }
            return (listLines);
        }

        /// <summary>
        /// Determine if they are already mapped
        /// </summary>
        /// <param name="orderKey"></param>
        /// <param name="invoiceKey"></param>
        /// <returns></returns>
        private bool IsMatchForOrderInvoice(EntityKey orderKey, EntityKey invoiceKey)
        {
            string clause1 = string.Format("( OrderKey = {0} AND OrderType = '{1}' )", orderKey.Key, orderKey.Type);
            string clause2 = string.Format("( TransactionKey = {0} AND TransactionType = '{1}' )", invoiceKey.Key, invoiceKey.Type);
            string clause = string.Format("{0} AND {1}", clause1, clause2);

            TransactionDataSet.OrderTransactionMapDataTable table = m_dataset.OrderTransactionMap;
            TransactionDataSet.OrderTransactionMapRow[] rows = (TransactionDataSet.OrderTransactionMapRow[])table.Select(clause);

            return (rows.Length > 0);
        }

        /// <summary>
        /// Initialize Order and Invoice Lines
        /// Remove Fully consumed order lines
        /// Remove Invoice lines that do not have a related Order line
        /// </summary>
        /// <param name="orderTypes"></param>
        /// <param name="invoiceTypes"></param>
        /// <param name="matching"></param>
        private void InitializeOrderAndInvoiceLines(List<string> orderTypes, List<string> invoiceTypes, MatchingState matching)
        {
            // Read the relevant Orders into a matching structure 
            matching.OrderLines.AddTransactions(
                GetLinkedTransactionKeys(orderTypes, invoiceTypes, true),
                m_dataset
                );

            // Read the relevant Invoices into a matching structure 
            matching.InvoiceLines.AddTransactions(
                GetLinkedTransactionKeys(orderTypes, invoiceTypes, false),
                m_dataset
                );

            // Remove Order lines that have no line items to match on
            List<LineType> removeLines = new List<LineType>();
            foreach (LineType lineOrder in matching.OrderLines)
            {
                if (lineOrder.SatisifedCount == 0)
                {
                    removeLines.Add(lineOrder);
                }
            }
            foreach (LineType lineType in removeLines)
            {
                matching.OrderLines.Remove(lineType);
            }

            // Remove the Invoice lines that do not have a related Order line
            removeLines = new List<LineType>();
            LineList relatedLines;
            // An invoice line is kept only if some order linked to its transaction, among the
            // remaining order lines, has a line for the same item.
            foreach (LineType lineType in matching.InvoiceLines)
            {
                // Order lines are filtered first, so an invoice whose only same-item order line
                // was fully consumed is dropped too.
                relatedLines = GetRelatedLines(lineType.Key, orderTypes, false, matching.OrderLines);
                if (!relatedLines.ContainsItem(lineType.ItemKey))
                {
                    removeLines.Add(lineType);
                }
            }
            foreach (LineType lineType in removeLines)
            {
                matching.InvoiceLines.Remove(lineType);
            }
        }

        /// <summary>
        /// Read through the Orders and try to find exact matches for the order lines first
        /// Look for one to one matches between a complete order line and an invoice line
        /// Look for complete order line and an invoice line that can satisfy the complete line
        /// Look for partial order lines with the same quantity as the invoice line
        /// Look for a complete overage of the partial order lines from all associated invoice lines
        /// </summary>
        /// <param name="orderTypes"></param>
        /// <param name="invoiceTypes"></param>
        /// <param name="matching"></param>
        private void MatchByOrderElimination(List<string> orderTypes, List<string> invoiceTypes, MatchingState matching)
        {
            // Make a copy of the order lines
            List<LineType> orderLines = matching.OrderLines.AsList;
            foreach (LineType orderLine in orderLines)
            {
                // Candidates are the remaining invoice lines for this item on transactions linked
                // from the order.
                LineList invoiceLines = GetRelatedLinesWItem(orderLine.Key, invoiceTypes, true, orderLine.ItemKey, matching.InvoiceLines);
                if (invoiceLines.Count == 0)
                {
                    continue;
                }
                EntityKey firstKey = invoiceLines[0].Key;
                bool allSameInvoice = true;
                bool allUniqueLines = true;

                decimal completeInvoiceCount = 0;
                // oneInvoiceCount tracks the smallest candidate quantity. completeInvoiceCount is
                // the total after duplicates are collapsed.
                decimal oneInvoiceCount = invoiceLines[0].ItemCount;
                // Associate the invoice lines once
                for (int index1 = 0; index1 < invoiceLines.Count; index1++)
                {
                    LineType invoiceLine1 = invoiceLines[index1];
                    for (int index2 = index1 + 1; index2 < invoiceLines.Count; index2++)
                    {
                        LineType invoiceLine2 = invoiceLines[index2];
                        // If Invoice and Item are the same then associate them
                        if (invoiceLine1.Key.Equals(invoiceLine2.Key) 
                            && invoiceLine1.ItemKey.Equals(invoiceLine2.ItemKey)
                            && invoiceLine1.ItemCount.Equals(invoiceLine2.ItemCount)
                            && invoiceLine1.UnitPrice.Equals(invoiceLine2.UnitPrice))
                        {
                            invoiceLines.Remove(invoiceLine2);
                            index2--;
                        }
                        else if (invoiceLine1.Key.Equals(invoiceLine2.Key) )
                        {
                            // If both lines have the same invoice make a note, duplicate items on an invoice
                            allUniqueLines = false;
                        }
                    }
                    // If any items have a different invoice, we cant associate on order alone
                    if (!invoiceLine1.Key.Equals(firstKey) )
                    {
                        allSameInvoice = false;
                    }
                    completeInvoiceCount += invoiceLine1.ItemCount;
                    if ( invoiceLine1.ItemCount < oneInvoiceCount )
                    {
                        oneInvoiceCount = invoiceLine1.ItemCount;
                    }
                }
                // A single candidate is taken exclusively. The order line is consumed whole even
                // if the quantities differ.
                if (invoiceLines.Count == 1)
                {
                    AddExclusiveMatch(orderLine, invoiceLines[0], matching);
                }
                else
                {
                    if (allSameInvoice)
                    {   // Match every line with the same Invoice Key
                        // One Order Line, Many invoices on a single transaction
                        if (orderLine.IsCompleteLine )
                        {
                            // One Order Line, Many invoices on a single transaction
                            // Find a good match
                            LineList orderLines2 = GetRelatedLinesWItem(firstKey, orderTypes, false, orderLine.ItemKey, matching.OrderLines);
                            if (orderLines2.Count == 1)
                            {
                                LineType bestInvoiceLine = invoiceLines[0];

                                for (int index = 1; index < invoiceLines.Count; index++)
                                {
                                    LineType invoiceLine = invoiceLines[index];
                                    // Is it an exact match, we are done
                                    if (invoiceLine.ItemCount == orderLine.SatisifedCount)
                                    {
                                        // exact match, we are done
                                        if ( invoiceLine.UnitPrice == orderLine.UnitPrice )
                                        {
                                            bestInvoiceLine = invoiceLine;
                                            break;
                                        }
                                        // We always prefer the exact match line
                                        if (bestInvoiceLine.ItemCount != orderLine.SatisifedCount )
                                        {
                                            bestInvoiceLine = invoiceLine;
                                        }

                                    }
                                    else if (invoiceLine.ItemCount > orderLine.SatisifedCount)
                                    {
                                        // Favor the line with the same unit price, or the closer line
                                        if ( bestInvoiceLine.UnitPrice == orderLine.UnitPrice )
                                        {
                                            if ( invoiceLine.UnitPrice == orderLine.UnitPrice && invoiceLine.ItemCount < bestInvoiceLine.ItemCount )
                                            {
                                                bestInvoiceLine = invoiceLine;
                                            }
                                        }
                                        else if (invoiceLine.UnitPrice == orderLine.UnitPrice || invoiceLine.ItemCount < bestInvoiceLine.ItemCount)
                                        {
                                            bestInvoiceLine = invoiceLine;
                                        }
                                    }
                                }

                                AddExclusiveMatch(orderLine, bestInvoiceLine, matching);
                                continue;
                            }
                        }
                        else
                        {
                            // Find a good match
                            LineType bestInvoiceLine2 = invoiceLines[0];
                            for (int index = 1; index < invoiceLines.Count; index++)
                            {
                                LineType invoiceLine = invoiceLines[index];
                                // Is it an exact match, we are done
                                if (invoiceLine.ItemCount == orderLine.SatisifedCount)
                                {
                                    // exact match, we are done
                                    if (invoiceLine.UnitPrice == orderLine.UnitPrice)
                                    {
                                        bestInvoiceLine2 = invoiceLine;
                                        break;
                                    }
                                    // We always prefer the exact match line
                                    if (bestInvoiceLine2.ItemCount != orderLine.SatisifedCount)
                                    {
                                        bestInvoiceLine2 = invoiceLine;
                                    }

                                }
                            }
                            AddExclusiveMatch(orderLine, bestInvoiceLine2, matching);
                            continue;
                        }
                    }

                    if (allUniqueLines)
                    {
                        // Test for Exact match of a complete line
                        if (completeInvoiceCount == orderLine.SatisifedCount ||
                            (orderLine.IsCompleteLine && completeInvoiceCount > orderLine.SatisifedCount && completeInvoiceCount - oneInvoiceCount < orderLine.SatisifedCount)
                            )
                        {
                            AddCompleteMatch(orderLine, invoiceLines, matching);
                        }
                        else if (invoiceLines.Count == 2 && invoiceLines[0].ItemCount != invoiceLines[1].ItemCount)
                        {
                            // Test for match
                            LineType bestInvoiceLine = invoiceLines[0];
                            if (bestInvoiceLine.ItemCount < orderLine.SatisifedCount)
                            {
                                bestInvoiceLine = invoiceLines[1];
                            }
                            AddExclusiveMatch(orderLine, bestInvoiceLine, matching);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read through the invoices and try to find remaining matches for the lines
        /// Look for more than one order line, thats all the same order
        /// Look test for the same skew
        /// </summary>
        /// <param name="orderTypes"></param>
        /// <param name="matching"></param>
        private void MatchByInvoiceElimination(List<string> orderTypes, MatchingState matching)
        {
            // Make a copy of the invoice lines
            List<LineType> invoiceLines = matching.InvoiceLines.AsList;
            foreach (LineType invoiceLine in invoiceLines)
            {
                // Get the related order lines from the invoice line
                LineList orderLines = GetRelatedLinesWItem(invoiceLine.Key, orderTypes, false, invoiceLine.ItemKey, matching.OrderLines);
                if ( orderLines.Count == 1 )
                {
                    LineType orderLine = orderLines[0];
                    // Skipped when the two transactions are already paired in the map, so another
                    // line on the same pair is left to the search.
                    if ( ! IsMatchForOrderInvoice(orderLine.Key, invoiceLine.Key))
                    {
                        // Get all the invoice lines on this invoice and look for one with the same item
                        LineList addInvoiceLines = (LineList)matching.InvoiceLines.LinesForKey(invoiceLine.Key).
                            Clone();


                        addInvoiceLines.Remove(invoiceLine);
                        LineList addOrderLines = (LineList)matching.OrderLines.LinesForKey(orderLine.Key).
                            Clone();

                        addOrderLines.Remove(orderLine);
                        bool foundDupItem = false;
                        // If both documents also share another item, the pairing could go either
                        // way, so it is left to the search.
                        foreach (LineType line1 in addInvoiceLines )
                        {
                            foreach (LineType line2 in addOrderLines)
                            {
                                if (line1.ItemKey.Equals(line2.ItemKey) )
                                {
                                    foundDupItem = true;
                                    break;
                                }
                            }
                            if (foundDupItem)
                            {
                                break;
                            }
                        }
                        if ( ! foundDupItem)
                        {
                            // If there is no duplicate item associate the order with the line
                            AddNonExclusiveMatch(orderLine, invoiceLine, matching);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Make a multi branch match tree searching for complete matches
        /// </summary>
        /// <param name="invoiceTypes"></param>
        /// <param name="matching"></param>
        /// <returns></returns>
        private bool RecursiveSelection(List<string> invoiceTypes, ref MatchingState matching)
        {
            if ( matching.OrderLines.IsEmpty )
            {
                return true;
            }
            // Work is done on a clone, so a failed branch can be thrown away by cloning the
            // caller's state again. The state passed in changes only when a full solution is
            // found.
            MatchingState state = (MatchingState)matching.Clone();
            
            // Only the first remaining order line is branched on. Each recursion either consumes
            // it or reduces what it owes, so the depth is bounded by the total number of pairings.
            LineType orderLine = state.OrderLines.First;

            // Get the related Invoice lines from the Order line
            LineList invoiceLines = GetRelatedLinesWItem(orderLine.Key, invoiceTypes, true, orderLine.ItemKey, state.InvoiceLines);

            // Sort the invoices
            InvoiceLineComparer comparer = new InvoiceLineComparer(orderLine);
            // Sorting decides the order the branches are tried in, so it decides which valid
            // solution wins.
            invoiceLines.Sort(comparer);

            bool isMatch = false;
            foreach (LineType montherInvoiceLine in invoiceLines)
            {
                // A line not yet touched may take any invoice line, even an overage. A partly
                // filled line only takes invoice lines that do not exceed what it still owes.
                if ((orderLine.IsCompleteLine || montherInvoiceLine.ItemCount <= orderLine.SatisifedCount ))
                {
                    LineType ol = orderLine;
                    state.AddNonExclusiveMatch(ref ol, montherInvoiceLine );
                    // The search succeeds only when every order line is consumed. If any order
                    // line cannot be finished, this returns false and the caller keeps its earlier
                    // state, so selection adds no matches at all.
                    bool result = this.RecursiveSelection(invoiceTypes, ref state);
                    if (result)
                    {
                        // The successful branch's state replaces the caller's through ref. This
                        // carries its OrderInvoiceMatches back up to MatchOrdersToInvoices.
                        matching = state;
                        isMatch = true;
                        break;
                    }
                    // Restore the state
                    state = (MatchingState)matching.Clone();
                    LogManager.InformationLogger.Debug(string.Format("Back tracking from Invoice Key: {0} Type: {1} Line: {2}",
                                        montherInvoiceLine.Key.Key, montherInvoiceLine.Key.Type, montherInvoiceLine.Line));

                }
            }
            return (isMatch);
        }


        /// <summary>
        /// <code>MatchOrdersToInvoices()</code> tries to match the lines in the order data to the lines in the
        /// invoice data.  It does this by first looking for exact matches and removing those, then
        /// trying to identify lines to process based on whether the lines in one set of data imply a unique
        /// choice of lines in the other.  Then it explores the remaining possibilities with a backtracking search.
        /// </summary>
        /// <param name="orderTypes"></param>
        /// <param name="invoiceTypes"></param>
        private void MatchOrdersToInvoices(List<string> orderTypes, List<string> invoiceTypes)
        {
            MatchingState matching = new MatchingState();

            // Find the Order and Invoice lines that may be of interest
            InitializeOrderAndInvoiceLines(orderTypes, invoiceTypes, matching);

            // Eliminate matches based on what order lines have remaining
            MatchByOrderElimination(orderTypes, invoiceTypes, matching);

            // Eliminate matches based on what invoice lines have remaining
            MatchByInvoiceElimination(orderTypes, matching );

            // Explore all the matching possibilities
            RecursiveSelection(invoiceTypes, ref matching);

            // Write the matches to the database
            foreach (OrderInvoiceMatch match in matching.OrderInvoiceMatches)
            {
                string message = string.Format("Matching Order Key: {0} Type: {1} Line: {2} with\tInvoice Key: {3} Type: {4} Line: {5} - Selection match",
                            match.OrderKey.Key, match.OrderKey.Type, match.OrderLine,
                            match.InvoiceKey.Key, match.InvoiceKey.Type, match.InvoiceLine
                            );
                LogManager.InformationLogger.Debug(message);

                TransactionDataSet.OrderTransactionMapDataTable table = m_dataset.OrderTransactionMap;
                table.AddOrderTransactionMapRow(match.OrderKey.Key, match.OrderKey.Type, match.OrderLine,
                    match.InvoiceKey.Key, match.InvoiceKey.Type, match.InvoiceLine);

            }
        }

        /// <summary>
        /// Internal structures used to optimize code
        /// </summary>
        private class EntityKey
        {
            /// <summary>
            /// Keys are compared by value, so EntityKey works as a dictionary key.
            /// </summary>
            int mKey;
            string mType;

            public EntityKey(int key, string type)
            {
                mKey = key;
                mType = type;
            }

            /// <summary>
            /// Key value
            /// </summary>
            public int Key
            {
                get
                {
                    return (mKey);
                }
            }

            /// <summary>
            /// Type value
            /// </summary>
            public string Type
            {
                get
                {
                    return (mType);
                }
            }
            /// <summary>
            /// Test equality between two keys
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(Object obj)
            {
                // If parameter is null return false.
                if (obj == null)
                {
                    return false;
                }

                // If parameter cannot be cast to EntityKey return false.
                EntityKey p = obj as EntityKey;
                if (p == null)
                {
                    return false;
                }

                // Return true if the fields match:
                return (Key == p.Key) && (Type == p.Type);
            }

            /// <summary>
            /// Compute a hash for this key value
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // Assumes Type is not null; a null type throws here.
                return ( Key.GetHashCode() ^ Type.GetHashCode() );
            }
        }

        /// <summary>
        /// LineType is a struct, so every list and set holds its own copy. Changing SatisifedCount
        /// on a copy does not change the stored line, which is why matching removes the line, edits
        /// it and adds it back.
        /// </summary>
        private struct LineType: IEquatable<LineType>
        {
            public EntityKey Key;
            public int Line;
            public DateTime Date;
            public EntityKey ItemKey;
            public decimal ItemCount;
            public string UnitPrice;
            public decimal Amount;

            public decimal SatisifedCount;

            public LineType(TransactionDataSet.TranLinesRow line )
            {
                Key = new EntityKey(line.Document, line.TransactionType);
                Line = line.Line;
                Date = line.Date;
                ItemKey = new EntityKey((int)line.Item, line.ItemType);
                Amount = line.Amount;
                UnitPrice = line.UnitPrice;
                // The count is taken as an absolute value, so returns and credits with negative
                // counts still match by size. A line with no count but a nonzero amount counts as
                // one unit, for example a charge line of 25.00 with count 0 gets ItemCount 1.
                if (line.ItemCount != 0)
                {
                    ItemCount = Math.Abs(line.ItemCount);
                }
                else if ( Amount.Equals(0m) )
                {
                    ItemCount = 0;
                }
                else
                {
                    ItemCount = 1;
                }
                // SatisifedCount holds the quantity still to be fulfilled. It is seeded from
                // ReceivedCount when that is nonzero, otherwise from InvoicedCount. Matching then
                // subtracts each paired invoice quantity from it.
                if (line.ReceivedCount != 0)
                {
                    SatisifedCount = line.ReceivedCount;
                }
                else
                {
                    SatisifedCount = line.InvoicedCount;
                }
            }

            /// <summary>
            /// A line is complete while none of its quantity has been paired yet, that is, while
            /// the remaining quantity still equals the full quantity. After a partial pairing it is
            /// no longer complete.
            /// </summary>
            public bool IsCompleteLine
            {
                get
                {
                    return (ItemCount == SatisifedCount );
                }
            }

            /// <summary>
            /// Test the equality of a line
            /// </summary>
            /// <param name="rhs"></param>
            /// <returns></returns>
            public bool Equals(LineType rhs)
            {
                return (Key.Equals(rhs.Key) && Line == rhs.Line
                    && ItemKey.Equals(rhs.ItemKey)
                    && ItemCount.Equals(rhs.ItemCount)
                    && UnitPrice.Equals(rhs.UnitPrice)
                    && Amount.Equals(rhs.Amount)
                    && SatisifedCount == rhs.SatisifedCount );
            }
        }

        private class LineList : List<LineType>, ICloneable
        {
            public LineList()
                : base()
            {

            }

            public object Clone()
            {
                LineList dstList = new LineList();
                foreach (LineType line in this)
                {
                    dstList.Add(line);
                }
                return (dstList);
            }

            public bool ContainsItem(EntityKey itemKey)
            {
                foreach (LineType line in this)
                {
                    if (line.ItemKey.Equals(itemKey))
                    {
                        return true;
                    }
                }
                return (false);
            }
        }

        /// <summary>
        /// Lines are grouped by transaction key, so LinesForKey is a single lookup. A key with no
        /// lines left has no entry.
        /// </summary>
        private class SetOfLines : IEnumerable<LineType>, ICloneable
        {
            Dictionary<EntityKey, LineList> mDictionary;

            public SetOfLines()
            {
                mDictionary = new Dictionary<EntityKey, LineList>();
            }

            public object Clone()
            {
                SetOfLines dstSet = new SetOfLines();
                foreach (LineType line in this)
                {
                    dstSet.Add(line);
                }
                return (dstSet);
            }

            /// <summary>
            /// Add a line in the set
            /// </summary>
            /// <param name="line"></param>
            public void Add(LineType line)
            {
                LineList list;
                if ( ! mDictionary.TryGetValue(line.Key, out list) )
                {
                    list = new LineList();
                    mDictionary.Add(line.Key, list );
                }
                list.Add(line);
            }

            /// <summary>
            /// Remove a line from the set
            /// </summary>
            /// <param name="line"></param>
            public void Remove(LineType line)
            {
                LineList list;
                if (mDictionary.TryGetValue(line.Key, out list))
                {
                    list.Remove(line);
                    if (list.Count == 0)
                    {
                        mDictionary.Remove(line.Key);
                    }
                }
            }

            /// <summary>
            /// Test if the set contains the line
            /// </summary>
            /// <param name="line"></param>
            /// <returns></returns>
            public bool Contains(LineType line)
            {
                LineList list;
                if (mDictionary.TryGetValue(line.Key, out list) && list.Contains(line))
                {
                        return (true);
                }
                return (false);
            }

            /// <summary>
            /// Test if the set contains the key
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public bool Contains( EntityKey key )
            {
                if (mDictionary.ContainsKey(key))
                {
                    return (true);
                }
                return (false);
            }

            /// <summary>
            /// Return the lines for the specified key
            /// </summary>
            /// <param name="key"></param>
            /// <returns></returns>
            public LineList LinesForKey( EntityKey key )
            {
                // Returns the live list when the key is present, not a copy. Callers that change
                // the result must Clone it first.
                LineList list;
                if (mDictionary.TryGetValue(key, out list) )
                {
                    return (list);
                }
                return (new LineList());
            }
            /// <summary>
            /// Loop through all the lines
            /// </summary>
            /// <returns></returns>
            public IEnumerator<LineType> GetEnumerator()
            {
                foreach (LineList list in mDictionary.Values)
                {
                    foreach (LineType line in list)
                    {
                        yield return line;
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Return the first line int the set
            /// </summary>
            public LineType First
            {
                get
                {
                    foreach (LineType line in this)
                    {
                        return (line);
                    }
                    // For an empty set this returns a default LineType whose keys are null.
                    // Callers check IsEmpty first.
                    return ( new LineType());
                }
            }

            /// <summary>
            /// Determine if the set is empty
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    foreach (LineType line in this)
                    {
                        return (false);
                    }
                    return (true);
                }
            }

            /// <summary>
            /// return a linear list of lines
            /// </summary>
            public List<LineType> AsList
            {
                get
                {
                    List<LineType> list = new List<LineType>();
                    foreach (LineList listLines in mDictionary.Values)
                    {
                        list.AddRange( listLines );
                    }
                    return (list);
                }
            }

            /// <summary>
            /// Add a Set of lines given by their key
            /// </summary>
            /// <param name="transKey"></param>
            /// <param name="dataSet"></param>
            public void AddTransactionLines(EntityKey transKey, TransactionDataSet dataSet )
            {
                TransactionDataSet.TranDocsRow[] rows = (TransactionDataSet.TranDocsRow[])dataSet.
                    TranDocs.Select(string.Format("Key = {0} And TransactionType = '{1}'", transKey.Key, transKey.Type));
                // Assumes the key names exactly one TranDocs row; with none, rows[0] throws. Lines
                // are then read as a chain, following each line's NextTransaction until it reaches
                // 0 or a key with no TranLines row.
                int firstTransaction = rows[0].FirstTransaction;

                while (firstTransaction != 0)
                {
                    TransactionDataSet.TranLinesRow[] lineRows = (TransactionDataSet.TranLinesRow[])dataSet.TranLines.Select(string.Format("Key = {0}", firstTransaction));
                    // A chained key with no TranLines row ends the walk early.
                    if ( lineRows.Length <= 0 )
                    {
                        break;
                    }
                    else 
                    {
                        TransactionDataSet.TranLinesRow line = lineRows[0];
                        // Filter out 0 records and subtotal records
                        if (line.Line != 0 && line.Item != 0)
                        {
                            LineType lineType = new LineType(lineRows[0]);
                            // Lines whose derived ItemCount is 0 (no count and no amount) are left
                            // out, so every line in a set has a positive ItemCount.
                            if (lineType.ItemCount != 0)
                            {
                                Add(lineType);
                            }
                        }
                        firstTransaction = line.NextTransaction;
                    }
                }
            }

            /// <summary>
            /// Add a list of Documents
            /// </summary>
            /// <param name="transKeys"></param>
            /// <param name="dataSet"></param>
            public void AddTransactions(List<EntityKey> transKeys, TransactionDataSet dataSet)
            {
                foreach (EntityKey key in transKeys)
                {
                    AddTransactionLines( key, dataSet);
                }
            }
        }

        /// <summary>
        /// Structure defining a match between an order and an invoice
        /// </summary>
        private struct OrderInvoiceMatch
        {
            public EntityKey OrderKey;
            public int OrderLine;
            public EntityKey InvoiceKey;
            public int InvoiceLine;

            public OrderInvoiceMatch(LineType orderLine, LineType invLine)
            {
                OrderKey = orderLine.Key;
                OrderLine = orderLine.Line;
                InvoiceKey = invLine.Key;
                InvoiceLine = invLine.Line;
            }
        }

        /// <summary>
        /// Class representing a set of matches of Order and Invoice keys
        /// </summary>
        private class SetOfMatches : IEnumerable<OrderInvoiceMatch>, ICloneable
        {
            public class MatchList : List<OrderInvoiceMatch>
            {
                public MatchList()
                {
                }
            }

            /// <summary>
            /// Each match is stored under both its order key and its invoice key. Enumeration walks
            /// only the order index, so each match is produced once.
            /// </summary>
            Dictionary<EntityKey, MatchList> mOrderMatches;
            Dictionary<EntityKey, MatchList> mInvoiceMatches;

            public SetOfMatches()
            {
                mOrderMatches = new Dictionary<EntityKey, MatchList>();
                mInvoiceMatches = new Dictionary<EntityKey, MatchList>();
            }

            /// <summary>
            /// Rebuilding from the order map fills the invoice index again, so the clone's two
            /// indexes agree with each other.
            /// </summary>
            public object Clone()
            {
                SetOfMatches dstSet = new SetOfMatches();
                foreach ( KeyValuePair<EntityKey, MatchList> pair in mOrderMatches)
                {
                    foreach (OrderInvoiceMatch match in pair.Value )
                    {
                        dstSet.Add(match );
                    }
                }
                return (dstSet);
            }

            /// <summary>
            /// Add an Order and Invoice match
            /// </summary>
            /// <param name="match"></param>
            public void Add( OrderInvoiceMatch match)
            {
                MatchList list;
                if (!mOrderMatches.TryGetValue(match.OrderKey, out list))
                {
                    list = new MatchList();
                    mOrderMatches.Add(match.OrderKey, list);
                }
                list.Add(match);

                if (!mInvoiceMatches.TryGetValue(match.InvoiceKey, out list))
                {
                    list = new MatchList();
                    mInvoiceMatches.Add(match.InvoiceKey, list);
                }
                list.Add(match);
            }

            /// <summary>
            /// Loop through all the matches
            /// </summary>
            /// <returns></returns>
            public IEnumerator<OrderInvoiceMatch> GetEnumerator()
            {
                foreach ( MatchList list in mOrderMatches.Values )
                {
                    foreach ( OrderInvoiceMatch listLine in list)
                    {
                        yield return listLine;
                    }
                }
            }


            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Analyse the data structures and make matches
        /// </summary>
        private class MatchingState : ICloneable
        {
            SetOfLines mOrderLines;
            SetOfLines mInvoiceLines;
            SetOfMatches mOrderInvoiceMatches;

            public MatchingState()
            {
                this.mOrderLines = new SetOfLines();
                this.mInvoiceLines = new SetOfLines();
                this.mOrderInvoiceMatches = new SetOfMatches();
            }

            /// <summary>
            /// Don't want references or shalow copies of the data so explicitly duplicate the state;
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                MatchingState dstState = new MatchingState();

                dstState.mOrderLines = (SetOfLines)this.OrderLines.Clone();
                dstState.mInvoiceLines = (SetOfLines)this.InvoiceLines.Clone();
                dstState.mOrderInvoiceMatches = (SetOfMatches)this.OrderInvoiceMatches.Clone();
                return (dstState);
            }

            /// <summary>
            /// Set of orders
            /// </summary>
            public SetOfLines OrderLines
            {
                get 
                {
                    return (mOrderLines);
                }
            }

            /// <summary>
            /// Set of Invoices
            /// </summary>
            public SetOfLines InvoiceLines
            {
                get
                {
                    return (mInvoiceLines);
                }
            }
            /// <summary>
            /// Describing matches
            /// </summary>
            public SetOfMatches OrderInvoiceMatches
            {
                get
                {
                    return(mOrderInvoiceMatches);
                }
            }

            /// <summary>
            /// Internal operation, when the partial order line requires more than one invoice to 
            /// satisfy it.  Once an invoice is selected
            /// </summary>
            /// <param name="orderLine"></param>
            /// <param name="invoiceLine"></param>
            public void AddNonExclusiveMatch(ref LineType orderLine, LineType invoiceLine )
            {
                // Create the match
                OrderInvoiceMatches.Add(new OrderInvoiceMatch(orderLine, invoiceLine));


                // Remove the matched lines
                OrderLines.Remove(orderLine);
                orderLine.SatisifedCount = orderLine.SatisifedCount - invoiceLine.ItemCount;
                if (orderLine.SatisifedCount > 0)
                {
                    OrderLines.Add(orderLine);
                }
                InvoiceLines.Remove(invoiceLine);
            }
        }

        /// <summary>
        /// Sort the invoices by date, then exactness of match
        /// QuickBooks sometimes uses the order date as the invoice date
        /// It is likely that the best match is when the difference between the invoice date and the order matches is minimum
        /// </summary>
        private class InvoiceLineComparer : Comparer<LineType>
        {
            DateTime mOrderDate;
            decimal mOrderAmount;

            public InvoiceLineComparer(LineType orderLine)
            {
                mOrderDate = orderLine.Date;
                mOrderAmount = orderLine.Amount;
            }
            /// <summary>
            /// Same-date lines are ordered by larger ItemCount first, then by the smaller amount
            /// difference from the order. Different dates are ordered with dates on or after the
            /// order date first, earliest first, then dates before the order date, latest first.
            /// For example, with an order on the 10th, invoices dated the 12th, 15th and 8th sort
            /// as 12th, 15th, 8th.
            /// </summary>
            public override int Compare(LineType lhs, LineType rhs)
            {
                // This tie-break runs only on equal dates, so ItemCount and amount never override
                // a date difference.
                if (lhs.Date.Equals(rhs.Date))
                {
                    if ( lhs.ItemCount < rhs.ItemCount )
                    {
                        return (1);
                    }
                    if ( lhs.ItemCount > rhs.ItemCount)
                    {
                        return (-1);
                    }
                    decimal lhsdiff = Math.Abs(lhs.Amount - mOrderAmount);
                    decimal rhsdiff = Math.Abs(rhs.Amount - mOrderAmount);
                    if (lhsdiff < rhsdiff)
                    {
                        return (-1);
                    }
                    if (lhsdiff > rhsdiff)
                    {
                        return (1);
                    }
                    return (0);
                }
                // A date equal to the order date counts as not before it.
                bool lhsbefore = lhs.Date < mOrderDate;
                bool rhsbefore = rhs.Date < mOrderDate;
                if (!lhsbefore && !rhsbefore)
                {
                    return (DateTime.Compare(lhs.Date, rhs.Date));
                }
                else if (lhsbefore && rhsbefore)
                {
                    return (-DateTime.Compare(lhs.Date, rhs.Date));
                }
                else if (lhsbefore && !rhsbefore)
                {
                    return (1);
                }
                else
                {
                    return (-1);
                }
            }
        }
    }
}
