/*
 * Backs the new-item form: Text and Description hold the typed values, Save adds an Item built
 * from them to ItemStore, and Cancel adds nothing; both then go back with "..".
 */
using System;
using Renlelor.Models;
using Renlelor.Services;
using Xamarin.Forms;

namespace Renlelor.ViewModels
{
    public class NewItemViewModel
    {
        public string Text { get; set; }
        public string Description { get; set; }

        public Command SaveCommand { get; }
        public Command CancelCommand { get; }

        public NewItemViewModel()
        {
            SaveCommand = new Command(async () =>
            {
                // Each save gets a new GUID, so saving the same text twice gives two items.
                ItemStore.Items.Add(new Item { Id = Guid.NewGuid().ToString(), Text = Text, Description = Description });
                await Shell.Current.GoToAsync("..");
            });
            CancelCommand = new Command(async () => await Shell.Current.GoToAsync(".."));
        }
    }
}
