/*
 * Holds a vehicle's book valuations, grouped by trim, and fills VisibleValuations with the subset
 * a view should show, filtered by category, by trim name, or not at all. Assigning Trims,
 * including by a deserializer that uses the setter, picks the first value's category as
 * SelectedCategory, and that setter refilters VisibleValuations. Setting SelectedVehicleTrim
 * refilters as well. SelectedTrim resolves to the first trim, and each read of it recomputes every
 * value's EquipmentValue from that trim's equipment. Property-change notifications follow each
 * refilter so bound views refresh.
 */
#region NameSpace/Usings

using System;
using System.Collections.Generic;
using System.Linq;

using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;

#endregion

namespace RalvaRio.Core.Models
{
    #region Classes
    public class BookValuations : BaseBindableObject
    {
        public int Source { get; set; }
        public string Name { get; set; }
        public int VehicleId { get; set; }

        public string Year { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string VIN { get; set; }

        /// <summary>
        /// Backing field for IsVisible; the setter raises a notification on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; RaisePropertyChanged(nameof(IsVisible)); }
        }

        //this SmartCollection contains the book values that are visible 
        public SmartCollection<VehicleValuation> VisibleValuations { get; }

        string selectedCategory;

        [Newtonsoft.Json.JsonIgnore]
        public string SelectedCategory
        {
            get
            {
                return selectedCategory;
            }
            set
            {
                // The field is assigned before refiltering because the trim path,
                // SetVisibleValuationsByTrim, reads this field and not the argument passed below.
                selectedCategory = value;
                SetVisibleValuationsByCategory(selectedCategory);
                RaisePropertyChanged(nameof(SelectedCategory));
            }
        }

        List<ValuationTrim> trims;
        public List<ValuationTrim> Trims
        {
            get
            {
                return trims;
            }
            set
            {
                trims = value;
                //least important thing here is to set the default Category 
                //which results in the firstly trim's category and its first record being shown
                if (trims != null && trims.Count > 0 && trims[0].Values != null && trims[0].Values.Count > 0)
                {
                    // Assigning through the property rather than the field is what triggers the
                    // first refilter of VisibleValuations.
                    SelectedCategory = trims[0].Values[0].Category;
                }
            }
        }

        //List of trims extracted from the Trims object returned from the backend
        [Newtonsoft.Json.JsonIgnore]
        public List<string> VehicleTrims
        {
            get
            {
                //extracting trims from Trims object.
                List<string> lstDistinctTrims = new List<string>();
                // Trims must already be set when this is read, because the loop uses it directly.
                foreach (ValuationTrim valuationTrim in Trims)
                {
                    // Only entries whose Trim equals the empty string are skipped. Null names and
                    // repeated names are kept.
                    if (valuationTrim.Trim != string.Empty)
                    {
                        lstDistinctTrims.Add(valuationTrim.Trim);
                    }
                }

                return lstDistinctTrims;
            }
        }

        string selectedVehicleTrim;

        [Newtonsoft.Json.JsonIgnore]
        public string SelectedVehicleTrim
        {
            get
            {
                return selectedVehicleTrim;
            }
            set
            {
                selectedVehicleTrim = value;
                SetVisibleValuationsByTrim();
                RaisePropertyChanged(nameof(SelectedVehicleTrim));
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool VehicleTrimsVisible
        {
            get
            {
                // True as soon as one trim has a name that is not empty.
                if (VehicleTrims.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public ValuationTrim SelectedTrim
        {
            get
            {
                if (Trims != null && Trims.Count > 0)
                {
                    //since we can not show multiple trims at the same time neither we can select a trim
                    //so I am just selecting the first one here.
                    ValuationTrim trim = Trims[0];
                    // Side effect on each read: the first trim's values get their EquipmentValue
                    // recomputed. CategoriesVisible and CategoryList read this property several
                    // times per call.
                    SetBookEquipmentValues(trim);

                    return trim;
                }

                return null;
            }
        }

        /// <summary>
        /// Decides if Categories should be shown or hidden based on more or less than 6 categories.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool CategoriesVisible
        {
            get
            {
                // Counts values, not distinct categories. Seven values that all share one category
                // give true, and six values in six categories give false.
                return SelectedTrim != null && SelectedTrim.Values != null && SelectedTrim.Values.Count > 6;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public List<string> CategoryList { 
            get {
                if (SelectedTrim != null && SelectedTrim.Values != null)
                {
                    // Distinct keeps the order of first appearance, so values with categories A,
                    // B, A give the list [A, B].
                    return SelectedTrim.Values
                        .Select(x => x.Category) //Obtaining list of all the categories
                        .Distinct()//taking only distinct categories
                        .ToList(); //making sure that we have a list of the selected category based on trim selected.
                }

                return null;
            }
        }

        public BookValuations()
        {
            // Created before anything else so that the filter methods can Reset it from any
            // setter.
            VisibleValuations = new SmartCollection<VehicleValuation>();

            if (SelectedTrim != null && SelectedTrim.Values != null && SelectedTrim.Values.Count > 0)
            {
                SelectedCategory = SelectedTrim.Values[0].Category;
            }
        }

        public void SetVisibleValuationsByTrim()
        {
            // The condition checks the first trim's Values even when a different named trim gets
            // picked below.
            if (SelectedVehicleTrim != null
                && SelectedTrim.Values != null)
            {
                if (VehicleTrimsVisible == true)
                {
                    // Picks the first trim whose name matches exactly, then keeps only its values
                    // in the stored category. For example, trims "LX" and "EX" with "EX" selected
                    // and category "Retail" show the "Retail" values of "EX" only.
                    var trims = Trims.Where(x => x.Trim == SelectedVehicleTrim);
                    var vehicleTrim = trims.FirstOrDefault();
                    var categories = vehicleTrim.Values.Where(x => x.Category == selectedCategory);

                    VisibleValuations.Reset(categories.ToList());
                }
                else
                {
                    // With no named trims, all values of the first trim are shown and no category
                    // filter applies.
                    VisibleValuations.Reset(SelectedTrim.Values);
                }
            }
        }

        public void SetVisibleValuationsByCategory(string selectedCategory)
        {
            if (SelectedTrim != null
                && SelectedTrim.Values != null)
            {
                // Raised first because new trim data may change the answer, which has a threshold
                // of more than six values.
                RaisePropertyChanged(nameof(CategoriesVisible));
                
                // When a named trim is selected, the trim filter handles both the trim and the
                // category.
                if (SelectedVehicleTrim != null && VehicleTrimsVisible == true)
                {
                    SetVisibleValuationsByTrim();
                }
                else if (CategoriesVisible == true)
                {
                    // The category filter applies only when the first trim has more than six
                    // values. Otherwise every value is shown.
                    var categories = SelectedTrim.Values.Where(x => x.Category == selectedCategory).ToList();
                    VisibleValuations.Reset(categories);
                }
                else
                {
                    VisibleValuations.Reset(SelectedTrim.Values);
                }
            }
        }

        public void SetBookEquipmentValues(ValuationTrim selectedTrim)
        {
            foreach (VehicleValuation bookValue in selectedTrim.Values)
            {
                // Sums the Value of each equipment value whose ValueType matches this book value,
                // across equipment that is selected and not standard. For example, two such
                // options carrying 150 and 200 for the same type give 350. A standard option is
                // excluded even when it is selected.
                decimal value = selectedTrim.Equipment.Where(x => x.Selected == true && x.Standard == false)
                    .SelectMany(x => x.Values).ToList().Where(y => y.ValueType == bookValue.ValueType).Sum(z => z.Value);

                bookValue.EquipmentValue = value;
            }
        }
    }
    #endregion
}
