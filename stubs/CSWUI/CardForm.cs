// Stand-in for the host program's card form (CSW.CSWSystemUI.CardForm), the base of the module's
// dialogs: a toolbar (CardTool) with the OK items, Back and Help over a tab control whose first
// page holds panelContent. StartForm runs when the form loads; the OK items call ApplyNewValues
// and close the form with DialogResult.OK when it returns 0.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CSW.Controls;
using CSW.CSWSystem;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace CSW.CSWSystemUI;

public class CardForm : Form
{
    private readonly IContainer cardComponents = new Container();

    private bool readOnly;

    protected ToolStripContainer toolStripContainer1;

    protected ToolStrip CardTool;

    protected ToolStripSplitButton tssbOKdefault;

    protected ToolStripMenuItem tsmiOK;

    protected ToolStripMenuItem tsmiOKandNext;

    protected ToolStripButton biApply;

    protected ToolStripButton biBack;

    protected ToolStripButton tsbHelp;

    protected TabControlEx TabControlExConatiner;

    protected TabPage tpObecne;

    protected TabPage tpUzivatelPromenne;

    protected TabPage tpAttachments;

    protected Panel panelContent;

    protected ImageList imageList;

    protected StyleController S5StyleController;

    protected HelpProvider S5HelpProvider;

    public CardForm()
    {
        imageList = new ImageList(cardComponents);
        S5StyleController = new StyleController(cardComponents);
        S5HelpProvider = new HelpProvider();

        tsmiOK = new ToolStripMenuItem("OK");
        tsmiOK.Click += OnOKClick;
        tsmiOKandNext = new ToolStripMenuItem("OK a další");
        tssbOKdefault = new ToolStripSplitButton("OK");
        tssbOKdefault.DropDownItems.AddRange(new ToolStripItem[] { tsmiOK, tsmiOKandNext });
        tssbOKdefault.ButtonClick += OnOKClick;
        biApply = new ToolStripButton("Použít");
        biBack = new ToolStripButton("Zpět");
        biBack.Click += OnBackClick;
        tsbHelp = new ToolStripButton("Nápověda");
        CardTool = new ToolStrip();
        CardTool.Items.AddRange(new ToolStripItem[] { tssbOKdefault, biApply, biBack, tsbHelp });
        CardTool.ItemAdded += OnCardToolItemAdded;

        panelContent = new Panel { Dock = DockStyle.Fill };
        tpObecne = new TabPage("Obecné");
        tpObecne.Controls.Add(panelContent);
        tpUzivatelPromenne = new TabPage("Uživatelské proměnné");
        tpAttachments = new TabPage("Přílohy");
        TabControlExConatiner = new TabControlEx { Dock = DockStyle.Fill };
        TabControlExConatiner.TabPages.Add(tpObecne);

        toolStripContainer1 = new ToolStripContainer { Dock = DockStyle.Fill };
        toolStripContainer1.TopToolStripPanel.Controls.Add(CardTool);
        toolStripContainer1.ContentPanel.Controls.Add(TabControlExConatiner);
        Controls.Add(toolStripContainer1);

        // Klávesy (Enter, Ctrl+plus…) dostává nejdřív formulář.
        KeyPreview = true;
    }

    public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

    public AppearanceObject Appearance { get; } = new AppearanceObject();

    public FormIconOptions IconOptions { get; } = new FormIconOptions();

    /// <summary>
    /// Karta jen pro čtení nemá tlačítka pro potvrzení a uložení.
    /// </summary>
    public bool ReadOnly
    {
        get { return readOnly; }
        set
        {
            readOnly = value;
            tssbOKdefault.Visible = !value;
            biApply.Visible = !value;
        }
    }

    public void Init(S5Application app)
    {
    }

    public virtual void StartForm()
    {
    }

    public virtual int ApplyNewValues()
    {
        return 0;
    }

    protected override void OnLoad(EventArgs e)
    {
        StartForm();
        base.OnLoad(e);
    }

    private void OnOKClick(object sender, EventArgs e)
    {
        if (ApplyNewValues() != 0)
        {
            return;
        }
        DialogResult = DialogResult.OK;
        if (!Modal)
        {
            Close();
        }
    }

    private void OnCardToolItemAdded(object sender, ToolStripItemEventArgs e)
    {
        // Mono dává textovému poli v liště nulovou šířku (šířku nastavenou před přidáním zahodí);
        // pole proto dostane nejmenší šířku na několik číslic.
        if (e.Item is ToolStripTextBox pole)
        {
            pole.TextBox.MinimumSize = new System.Drawing.Size(30, 0);
        }
    }

    private void OnBackClick(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            cardComponents.Dispose();
            S5HelpProvider.Dispose();
        }
        base.Dispose(disposing);
    }
}
