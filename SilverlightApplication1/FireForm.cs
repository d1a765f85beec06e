using System.Collections.Generic;

namespace SilverlightApplication1
{
    /// <summary>
    /// The form filled in for a client's project: public get/set properties and a parameterless
    /// constructor, so the form can be saved with its responses.
    /// </summary>
    public class FireForm
    {
        public FireForm()
        {
            this.ClientName = "BOOM";
            this.ProjectName = "My Project";
            this.FormItems = new List<FormItem>
            {
                new FormItem { Question = "Are all fire exits clear?" }
            };
        }

        public string ClientName { get; set; }

        public string ProjectName { get; set; }

        public List<FormItem> FormItems { get; set; }
    }
}
