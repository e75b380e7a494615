namespace solbeBex.Client.Presentation.AuthorizeService
{
    /// <summary>
    /// Ошибка, которую сервис передаёт клиенту как fault; Message - текст для пользователя.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
    public partial class jWorkflowException
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }

    /// <summary>
    /// Двоичные данные (например, изображение), как их передаёт сервис.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "Binary", Namespace = "http://schemas.datacontract.org/2004/07/System.Data.Linq")]
    public partial class Binary
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Bytes { get; set; }
    }
}
