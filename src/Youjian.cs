/*
 * Inbox mail item whose GameObject name is its id; open asks StartHUD to show that mail, delete
 * destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Youjian : MonoBehaviour
{

    private Transform mTransform;

    //在inbox中的邮件编号：即图片编号（图片名称为编号）
    private int id;

    void Start()
    {
        mTransform = transform;
        // The object name must parse as an integer, or Start throws.
        id = int.Parse(name);
    }

    public void open()
    {
        //打开StartHUD中此邮件编号的信
        StartHUD.Instance.openMailInfoPanel(id);

        //debug日志
        Debug.Log("打开" + id);
    }

    //删除此邮件
    public void delete()
    {
        //销毁此组件
        Destroy(this.gameObject);

        //debug日志
        Debug.Log("删除" + id);
    }
}
