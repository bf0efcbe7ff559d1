using System;

namespace PublicUntility
{
    /// <summary>
    /// 切换动画选择类: the transition template chosen for a timeline item (ParamLists.dicTransItem,
    /// itemId -> Transition); Id and Name are the "id" and "name" of its Item in
    /// Thumbnail\Transition\Transition.xml.
    /// </summary>
    [Serializable]
    public class Transition
    {
        public Transition(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
    }
}
