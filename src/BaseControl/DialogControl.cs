using System;
using System.Collections.Generic;
using System.Windows;
using solbeBex.Client.Presentation.BaseControl;

namespace solbeBex.Client.Presentation.BaseControl
{
    /// <summary>
    /// Класс контрола, отображаемый во всплывающей панели
    /// </summary>
    /// <remarks>Чтобы показать это диалоговое окно, используйте метод <see cref="ShowDialog()"/></remarks>
    public class DialogControl : DataControl, IDialogControl
    {

        #region Implementation of IDialogControl


        /// <summary>
        /// Этот метод остается для обратной совместимости
        /// </summary>
        public void ShowDialog(BaseControl parent)
        {
            ShowDialog(null,null,null,true,parent);
        }
        
        /// <summary>
        /// Этот метод остается для обратной совместимости
        /// </summary>
        public void ShowDialog(MultiDataSelectedEventHandler multiDataSelectedEventHandler, BaseControl parent)
        {
            ShowDialog(null, multiDataSelectedEventHandler,null,true, parent);
        }
        
        /// <summary>
        /// Этот метод остается для обратной совместимости
        /// </summary>
        public void ShowDialog(DataSelectedEventHandler dataSelectedEventHandler, BaseControl parent)
        {
            ShowDialog(dataSelectedEventHandler, null,null, true, parent);
        }

        /// <summary>
        /// Отображает контрол как диалоговое окно
        /// </summary>
        /// <param name="dataSelectedEventHandler">При заполнении будет обработан если при закрытии диалога было нажато "ОК"</param>
        /// <param name="multiDataSelectedEventHandler">При заполнении будет обработан если при закрытии диалога было нажато "ОК" иначе значением параметра будет null</param>
        /// <param name="cancelHandler">При заполнении будет обработан если при закрытии диалога было нажато "Отмена"</param>
        /// <param name="allowCancel">Разрешает пользователю отменить действие с помощью клавиши ESC</param>
        /// <param name="parent">Родительский контрол диалога</param>
        public void ShowDialog(DataSelectedEventHandler dataSelectedEventHandler, MultiDataSelectedEventHandler multiDataSelectedEventHandler, EventHandler cancelHandler, bool allowCancel, BaseControl parent)
        {
            ApplicationContainer.ApplicationContainer container;
            // Without a parent the current application container is used; a parent that is not yet
            // shown has no container, which throws.
            if (parent== null)
            {
                container = ApplicationContainer.ApplicationContainer.Current;
                
            }
            else
            {
                container = parent.ParentApplicationContainer;
            }

            if (container == null)
                throw new InvalidOperationException("Provided parent BaseControl does not belong to any ApplicationContainer. Show parent control first");
            
            container.ShowDialog(this, dataSelectedEventHandler, multiDataSelectedEventHandler, cancelHandler, allowCancel, parent);
            
        }
        #endregion

        #region Overrides of BaseControl

        protected override void InvokeErrorsChanged(object sender, EventArgs eventArgs)
        {
            base.InvokeErrorsChanged(sender, eventArgs);
            // The OK button's enabled state follows the validation errors, and is re-raised each
            // time they change.
            CheckIsOkEnabled();
        }

        /// <summary>
        /// Вызывается при нажатии Enter если заданы соответсвующие кнопки
        /// </summary>
        protected override void AcceptButtonClicked()
        {
            OkClicked();
        }

        /// <summary>
        /// Вызывается при нажатии Esc если заданы соответсвующие кнопки
        /// </summary>
        protected override void CancelButtonClicked()
        {
            CancelClicked();
        }



        #endregion

        #region Overrides of BaseControl

        /// <summary>
        /// Focus goes to OK if it is visible, otherwise to Cancel if cancelling is allowed. The
        /// base logic runs afterwards in either case.
        /// </summary>
        protected override void TrySetInitialFocus()
        {
            if (ParentApplicationContainer != null)
                if (IsStandartOkCancelEnabled)
                {
                    if (IsOkVisible)
                    {
                        ParentApplicationContainer.okCancel.okButton.Focus();
                    }
                    else
                    {
                        if (AllowCancel) ParentApplicationContainer.okCancel.cancelButton.Focus();
                    }
                }
            base.TrySetInitialFocus();
        }

        #endregion


       
        internal void CheckIsOkEnabled()
        {
            InvokeOkEnableChanged(IsValid);
        }

        #region Implementation of IDialogControl

        /// <summary>
        /// Вызывается при изменении возможности принять данные диалога
        /// </summary>
        public event BoolValueChangedHandler OkEnableChanged;

        protected void InvokeOkEnableChanged(bool val)
        {
            var ok = OkEnableChanged;
            if (ok != null)
                ok(val);
        }

        
        /// <summary>
        /// Устанавливает видимость кнопки принятия данных диалога
        /// </summary>
        public virtual bool IsOkVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Обрабатывает нажатие кнопки "Ок". На этопте диалоговое окно не закрывается
        /// </summary>
        public virtual void OkClicked()
        {
            // Dialogs reached through Enter or OK must override this method, or they throw.
            throw new NotImplementedException("Необходимо переопределить OkClicked");
        }



        /// <summary>
        /// Проверяет установлен ли обработчик для события DataSelected
        /// </summary>
        public bool IsDataSelectedHandling { get { return DataSelected != null; } }

        /// <summary>
        /// Устанавливает обработчик события <see cref="IDialogControl.DataSelected"/>
        /// </summary>

        public event DataSelectedEventHandler DataSelected;

        protected void InvokeDataSelected(object data)
        {
            var s = DataSelected;
            if (s != null) s(this, data);
        }

        protected void InvokeDataSelected()
        {
            InvokeDataSelected(null);
        }


        /// <summary>
        /// Проверяет установлен ли обработчик для события MultiDataSelected
        /// </summary>
        public bool IsMultiDataSelectedHandling { get { return MultiDataSelected != null; } }
        /// <summary>
        /// Устанавливает обработчик события <see cref="IDialogControl.MultiDataSelected"/>
        /// </summary>

        public event MultiDataSelectedEventHandler MultiDataSelected;

        protected void InvokeMultiDataSelected(IEnumerable<object> data)
        {
            var s = MultiDataSelected;
            if (s != null) s(this, data);
        }
        
        /// <summary>
        /// Вызывается при отмене выбора поьзователем
        /// </summary>
        public event EventHandler CancelSelected;

        protected void InvokeCancelSelected()
        {
            var s = CancelSelected;
            if (s != null) s(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Обрабатывает нажатие кнопки "Отмена". На этопте диалоговое окно не закрывается
        /// </summary>
        public virtual void CancelClicked()
        {
            // Only the cancel event is raised; closing the dialog is left to the container.
            InvokeCancelSelected();
        }

        /// <summary>
        /// Неопределенное значение, если контрол не отображается вообще. Если контрол отображается несколько раз, то ссылается на верхний этап его отображения
        /// </summary>
        public DialogControl Current
        {
            get
            {
                // Returns the container's current top dialog, which may be a different dialog;
                // IsCurrent compares against it.
                if (ParentApplicationContainer !=null)
                    return ParentApplicationContainer.Dialog;
                return null;
            }
        }

        /// <summary>
        /// Значение True, если данный диалог является текущим
        /// </summary>
        public bool IsCurrent
        {
            get { return this == Current; }
        }
       
        /// <summary>
        /// Значение True, если данный диалог можно отменить
        /// </summary>
        public virtual bool AllowCancel { get; set; }

       
        /// <summary>
        /// Определяет, используются ли стандартные кнопки принятия и отмены диалога
        /// </summary>
        public virtual  bool IsStandartOkCancelEnabled { get { throw new NotImplementedException("Необходимо переопределить IsStandartOkCancelEnabled"); } }
        /// <summary>
        /// Определяет контент кнопки OK
        /// </summary>
        public virtual object OkContent { get { return "Принять"; } }
        /// <summary>
        /// Определяет контент кнопки Cancel
        /// </summary>
        public virtual object CancelContent { get { return "Отмена"; } }
        /// <summary>
        /// Определяет, следует ли контроллу автоматически изменять размер в соответствии с содержимым
        /// </summary>
        public virtual bool AutoSize { get { return false; } }
        /// <summary>
        /// Устанаваливает или определяет окно, в котором будет отображаться диалог
        /// </summary>
        public UIElement ParentWindow { get; set; }

        /// <summary>
        /// Отображает контрол как диалоговое окно в текущем контейнере контента
        /// </summary>
        public void ShowDialog()
        {
            // This throws if there is no current application container.
            ShowDialog(ApplicationContainer.ApplicationContainer.Current.ContentContainer);
        }


        /// <summary>
        /// Отображает контрол как диалоговое окно с заданным обработчиком выбора данных
        /// </summary>
        public void ShowDialog(DataSelectedEventHandler dataSelectedEventHandler)
        {
            ShowDialog(dataSelectedEventHandler,null,null,true,null);
        }

        #endregion
    }
}
