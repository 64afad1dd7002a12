using System;





using Brarovo.Data;

using Brarovo.Framework.Data;



namespace Brarovo.UI.MenuTemplates

{
    /// <summary>

    /// Запись списка меню-шаблонов.

    /// </summary>

    internal sealed class MenuTemplateGridRecord : IDeletable

    {

        /// <summary>
        /// Display values are copied once from the template. Later changes to the template do not
        /// reach this record.
        /// </summary>
        public MenuTemplateGridRecord(MenuTemplate template)

        {

            this.Id = template.Id;

            this.Name = template.Name;

            this.Comment = template.Comment;

            this.DateCreated = template.Created;

            // Deleted is the only property with a public setter, so the deletion mark can change
            // without rebuilding the record.
            this.Deleted = template.Deleted;

    

            this.Creator = template.UserCreated;



            // Without a schedule, PeriodSchedule stays null. Otherwise it holds the string form of
            // the extracted schedule info.
            if (template.PeriodSchedule != null)

            {

                this.PeriodSchedule = template.PeriodSchedule.ExtractPeriodScheduleInfo().ToString();

            }

        }



        /// <summary>

        /// Id записи

        /// </summary>

        public Guid Id { get; private set; }



        /// <summary>

        /// Название

        /// </summary>

        public String Name { get; private set; }



        /// <summary>

        /// Расиписание работы.

        /// </summary>

        public String PeriodSchedule { get; private set; }



        /// <summary>

        /// Комментарий

        /// </summary>

        public String Comment { get; private set; }



        /// <summary>

        /// Дата создания

        /// </summary>

        public DateTime DateCreated { get; private set; }



        /// <summary>

        /// Создатель

        /// </summary>

        public User Creator { get; private set; }



        /// <summary>

        /// Помечен на удаление.

        /// </summary>

        public bool Deleted { get; set; }

    }

}
