/*
 * Drives a selection dialog by pushing the model's columns, settings and loaded rows into the
 * view, and keeps the selection in step across model and view. Execute and Sort reload or reorder
 * model.Results and then redraw. SelectRecord, RemoveSelectedRecord and ResetSelection update
 * SelectedIndices, each row's Selected flag and its calculated cell together. A view and a model
 * must both be attached before any other call. Display runs the view and, when it returns true,
 * copies the checked rows into model.SelectedRecords.
 */
using System;
using System.Collections.Generic;

namespace RENDALOR.Select
{
    public class RENDALORSelectPresenter
    {
        private RENDALORSelect model;
        private IHALSelectView view;

        /// <summary>
        /// Value written into the calculated cell of a checked row; Display resets it to 1 each
        /// time.
        /// </summary>
        int calculatedOnValue = 1;
        /// <summary>
        /// Value written into the calculated cell when a row is unchecked or the selection is
        /// reset.
        /// </summary>
        int calculatedOffValue = 0;

        /// <summary>
        /// Positions in model.Results of the checked rows, kept in the order they were checked;
        /// Selection and ReadSelection copy rows in this order.
        /// </summary>
        List<int> SelectedIndices = new List<int>();

        public RENDALORSelectPresenter()
        {
            
        }

        public RENDALORSelectPresenter(IHALSelectView view, RENDALORSelect model)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            if (model == null)
                throw new ArgumentNullException("model");

            this.view = view;
            // The view gets this presenter before the model is stored, so a view must not call
            // into the presenter from AttachPresenter.
            view.AttachPresenter(this);

            this.model = model;
        }

        public void AttachView(IHALSelectView view)
        {
            this.view = view;
        }


        public void AttachModel(RENDALORSelect model)
        {
            this.model = model;
        }

        void AddColumns()
        {
            view.BeginUpdate();

            try
            {
                view.ClearColumns();

                for (int i = 0; i < model.Fields.Count; ++i)
                {
                    SQLFilterField field = model.Fields[i];
                    // Each field's Id is overwritten with its position in model.Fields, hidden
                    // fields included, so column ids and Sort's lookup both mean that position,
                    // and hidden fields leave gaps in the column ids.
                    field.Id = i;

                    if (field.Visible)
                    {
                        view.AddColumn(
                            field.Id,
                            field.Description,
                            field.MinimumFixedLength,
                            field.FixedLength);
                    }
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }

        public bool Display()
        {
            view.BeginUpdate();
            try
            {
                AddColumns();

                view.SetUserInitatedSearch(model.UserInitiatedSearch);
                view.SetSearchText(model.InitialSearch);
                view.EnableMultiSelect(model.AllowMultiSelect);
                view.SetTitle(model.Caption);
                view.SetDescription(model.Description);

                // The on value returns to 1 each time the dialog opens, discarding any value set
                // during a previous display.
                calculatedOnValue = 1;

                // The numeric control is shown only when at least one field is Calculated, the
                // only kind of cell CheckCalculatedField writes to.
                view.DisplayNumericUpdater(
                    model.Fields.Exists(
                        delegate(SQLFilterField o) { return o.FilterType == SQLFilterFieldType.Calculated; }));
            }
            finally
            {
                view.EndUpdate();
            }

            // The view is shown only after EndUpdate, so the batched setup is complete first; only
            // a true result stores the selection.
            if (view.Display())
            {
                ReadSelection();

                return true;
            }

            return false;
        }

        public void SetSearchType(SQLFilterType SearchType)
        {
            model.SearchType = SearchType;
            view.SetSearchType(SearchType);
        }

        public void Execute(string FilterText)
        {
            // A new search replaces the results, and DrawItems then drops the previous selection
            // because its indices would point at different rows.
            model.SearchText = FilterText;
            model.Load();

            DrawItems();
        }

        private void DrawItems()
        {
            view.BeginUpdate();
            try
            {
                // The Selected flags on the results are left untouched here; Sort reads them after
                // redrawing to restore the checks.
                model.SelectedRecords.Clear();
                SelectedIndices.Clear();

                view.Clear();

                foreach (SQLFilterResult result in model.Results)
                {
                    view.AddItem(result);
                }
            }
            finally
            {
                view.EndUpdate();
            }
        }

        public SQLFilterResult RetrieveResult(int Index)
        {
            return model.Results[Index];
        }

        int GetCalculatedCell()
        {
            // Position of the first Calculated field in model.Fields, or -1 when there is none.
            return model.Fields.FindIndex(
                delegate(SQLFilterField o) { return o.FilterType == SQLFilterFieldType.Calculated; });
        }

        public int CalculatedOnValue
        {
            get { return calculatedOnValue; }
            set 
            { 
                calculatedOnValue = value;

                // Changing the on value rewrites the calculated cell of every row already checked,
                // so all checked rows show the new value.
                foreach (int index in SelectedIndices)
                {
                    CheckCalculatedField(index, calculatedOnValue);
                }
            }
        }

        public int CalculatedOffValue
        {
            get { return calculatedOffValue; }
            set { calculatedOffValue = value; }
        }

        void CheckCalculatedField(int Index, int SetToValue)
        {
            SQLFilterResult result = model.Results[Index];

            int cell = GetCalculatedCell();

            if (cell == -1)
                return;

            // The field's position in model.Fields is used as the position in the row's Fields, so
            // both lists must share one order; the value is written in place and the same result
            // object is passed to the view.
            model.Results[Index].Fields[cell].Value = SetToValue;
            view.UpdateItem(Index, result);
        }

        public void SelectRecord(int Index)
        {
            SelectedIndices.Add(Index);             // need to keep track of selected items
                                                    // i.e. ones that are checked

            CheckCalculatedField(Index, CalculatedOnValue);

            model.Results[Index].Selected = true;

            view.SelectRecord(Index);
        }

        public void RemoveSelectedRecord(int Index)
        {
            // Only an index that is currently checked is unset; Remove drops the first matching
            // entry, and an index that is not checked changes nothing.
            if (SelectedIndices.Remove(Index))
            {
                CheckCalculatedField(Index, CalculatedOffValue);

                model.Results[Index].Selected = false;
                view.RemoveSelectedRecord(Index);
            }
        }

        public List<SQLFilterResult> Selection()
        {
            // The model's SelectedRecords list is rebuilt from SelectedIndices on every call and
            // returned itself, so a later call changes the list a caller already holds.
            model.SelectedRecords.Clear();

            foreach (int index in SelectedIndices)
            {
                model.SelectedRecords.Add(model.Results[index]);
            }

            return model.SelectedRecords;
        }

        void ReadSelection()
        {
            model.SelectedRecords.Clear();

            foreach (int index in SelectedIndices)
            {
                model.SelectedRecords.Add(model.Results[index]);
            }
        }

        public void ResetSelection()
        {
            view.BeginUpdate();

            try
            {
                view.ClearSelection();

                foreach (int index in SelectedIndices)
                {
                    CheckCalculatedField(index, CalculatedOffValue);
                    // Each checked row gets the off value and loses its Selected flag before the
                    // index list is emptied, so all three stay consistent.
                    model.Results[index].Selected = false;
                }

                SelectedIndices.Clear();
            }
            finally
            {
                view.EndUpdate();
            }
        }

        public void Sort(int FieldIndex)
        {
            // The field is found by Id, which AddColumns set to its position, so FieldIndex is a
            // column id as the view knows it.
            SQLFilterField field = model.Fields.Find(delegate(SQLFilterField o) { return o.Id == FieldIndex; });

            if (field != null)
            {
                model.Sort(FieldIndex);

                DrawItems();

                // DrawItems has already cleared the list; rows are rechecked at their new
                // positions from their surviving Selected flags, which also rewrites each
                // calculated cell with the on value, e.g. a checked row moved from index 0 to
                // index 4 is rechecked as 4.
                SelectedIndices.Clear();

                for (int i = 0; i < model.Results.Count; i++)
                {
                    SQLFilterResult result = model.Results[i];

                    if (result.Selected)
                    {
                        SelectRecord(i);
                    }
                }
            }
        }
    }
}
